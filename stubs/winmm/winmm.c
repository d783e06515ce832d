/*
 * Заглушка устройства вывода MIDI Windows (winmm.dll) для Linux: звука не издаёт.
 * Stand-in for the Windows MIDI output device: it makes no sound. It has one device and records
 * every call it is sent as one text line (milliseconds since it was loaded, then what happened)
 * to the file named by MIDI_OUT_LOG at that moment, else to standard error.
 * Build: gcc -shared -fPIC -o libwinmm.so winmm.c -lpthread
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <time.h>

#define MMSYSERR_INVALHANDLE 5
#define CALLBACK_FUNCTION 0x00030000
#define MOM_OPEN 0x3C7
#define MAX_HANDLES 256

typedef void (*midi_callback)(int handle, int msg, int instance, int param1, int param2);

/* Laid out as src/MidiSample/MidiOutCaps.cs: 52 bytes, an ANSI name of 32 characters. */
typedef struct
{
    unsigned short wMid;
    unsigned short wPid;
    unsigned int vDriverVersion;
    char szPname[32];
    unsigned short wTechnology;
    unsigned short wVoices;
    unsigned short wNotes;
    unsigned short wChannelMask;
    unsigned int dwSupport;
} midi_out_caps;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct timespec loaded;
static int open_handles[MAX_HANDLES];
static int last_handle;

__attribute__((constructor)) static void on_load(void)
{
    clock_gettime(CLOCK_MONOTONIC, &loaded);
}

static void record(const char *format, ...)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    long ms = (now.tv_sec - loaded.tv_sec) * 1000 + (now.tv_nsec - loaded.tv_nsec) / 1000000;
    const char *path = getenv("MIDI_OUT_LOG");
    FILE *out = path && *path ? fopen(path, "a") : NULL;
    FILE *to = out ? out : stderr;
    va_list args;
    va_start(args, format);
    fprintf(to, "%ld ", ms);
    vfprintf(to, format, args);
    fputc('\n', to);
    va_end(args);
    if (out)
        fclose(out);
    else
        fflush(stderr);
}

int midiOutGetNumDevs(void)
{
    return 1;
}

int midiOutGetDevCaps(int device, midi_out_caps *caps, unsigned int size)
{
    midi_out_caps filled = { 0xFF, 1, 0x0100, "Stand-in MIDI Out", 7, 32, 32, 0xFFFF, 0 };
    memcpy(caps, &filled, size < sizeof filled ? size : sizeof filled);
    return 0;
}

int midiOutOpen(int *handle, int device, midi_callback callback, int instance, int flags)
{
    pthread_mutex_lock(&lock);
    last_handle = last_handle % (MAX_HANDLES - 1) + 1;
    *handle = last_handle;
    open_handles[last_handle] = 1;
    record("open %d", *handle);
    pthread_mutex_unlock(&lock);
    if (flags == CALLBACK_FUNCTION && callback)
        callback(*handle, MOM_OPEN, instance, 0, 0);
    return 0;
}

int midiOutShortMsg(int handle, int message)
{
    pthread_mutex_lock(&lock);
    int is_open = handle > 0 && handle < MAX_HANDLES && open_handles[handle];
    if (is_open)
        record("msg %06X", message);
    pthread_mutex_unlock(&lock);
    return is_open ? 0 : MMSYSERR_INVALHANDLE;
}

int midiOutClose(int handle)
{
    pthread_mutex_lock(&lock);
    if (handle > 0 && handle < MAX_HANDLES)
        open_handles[handle] = 0;
    record("close %d", handle);
    pthread_mutex_unlock(&lock);
    return 0;
}
