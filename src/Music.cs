/*
 * Wraps winmm MIDI output calls: counting the output devices, reading one device's capabilities
 * into MidiOutCaps, and a PlayC demo that opens device 0 and sends raw short messages. GetDevCaps
 * turns a nonzero result code into an exception. The MusicalInstruments enum gives names to
 * program numbers. MelodyPlayer.SetInstrument takes an enum value and subtracts one before packing
 * it into a message.
 */
using MidiSample;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace midi
{
    class Music
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        static extern long mciSendString(string command, System.Text.StringBuilder returnValue, int returnLength, IntPtr winHandle);

        /// <summary>
        /// Returns the number of MIDI output devices, whose IDs run from 0 to that count minus one.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "midiOutGetNumDevs")]
        private static extern int midiOutGetNumDevs();

        [DllImport("winmm.dll", EntryPoint = "midiOutGetDevCaps")]
        private static extern int midiOutGetDevCaps(int uDeviceID, ref MidiOutCaps lpMidiOutCaps, uint cbMidiOutCaps);

        /// <summary>
        /// On success, handle receives the opened device. The flags tell the driver how to treat
        /// proc.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "midiOutOpen")]
        private static extern int midiOutOpen(ref int handle, int deviceID, MidiCallBack proc, int instance, int flags);

        /// <summary>
        /// This is the shape the driver calls back with, and CallBack below matches it.
        /// </summary>
        private delegate void MidiCallBack(int handle,int msg, int instance, int param1, int param2);

        /// <summary>
        /// The message is packed as a status in the low byte, the first data byte next and the
        /// second data byte above that.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "midiOutShortMsg")]
        protected static extern int midiOutShortMsg(int handle, int message);

        [DllImport("winmm.dll", EntryPoint = "midiOutClose")]
        protected static extern int midiOutClose(int handle);

        public int GetDeviceNum()
        {
            return midiOutGetNumDevs();
        }

        /// <summary>
        /// A nonzero result throws, so callers get either a filled struct or an
        /// InvalidOperationException carrying the device ID and code.
        /// </summary>
        public MidiOutCaps GetDevCaps(int deviceId)
        {
            MidiOutCaps midiOutCaps = new MidiOutCaps();
            // The struct size is passed so the driver knows how much to fill; a failed call leaves
            // the struct zeroed, so its result code is reported instead.
            int result = midiOutGetDevCaps(deviceId, ref midiOutCaps, (uint)Marshal.SizeOf(midiOutCaps));
            if (result != 0)
            {
                throw new InvalidOperationException($"Устройство MIDI {deviceId} не ответило на запрос свойств, код ошибки {result}");
            }
            return midiOutCaps;
        }
        /// <summary>
        /// Opens device 0 with CallBack as the notification target, then sends four fixed short
        /// messages back to back with no waits between them.
        /// </summary>
        public void PlayC()
        {
            int handle = 0;
             midiOutOpen(ref handle, 0, CallBack, 0, 0x00030000);
             midiOutShortMsg(handle, 0x14C0);
             midiOutShortMsg(handle, 0x103C90);
             midiOutShortMsg(handle, 0x104090);
             midiOutShortMsg(handle, 0x104390);

        }
        /// <summary>
        /// Shows the message code the driver passes, and ignores param1 and param2.
        /// </summary>
        private void CallBack(int handle, int message, int instance, int param1, int param2)
        {
            MessageBox.Show(message.ToString());
        }


    }

    /// <summary>
    /// Numbering follows the 1-based General MIDI program list; subtract one for the byte sent to
    /// the device, as SetInstrument does.
    /// </summary>
    public enum MusicalInstruments
    {
        /// <summary>
        /// Example: Shakuhachi is 78, so SetInstrument(MusicalInstruments.Shakuhachi) sends (77
        /// &lt;&lt; 8) + 192 = 19904.
        /// </summary>
        Acoustic_Grand_Piano = 1,
        Bright_Acoustic_Piano = 2,
        Electric_Grand_Piano = 3,
        Honky_tonk_Piano = 4,
        Electric_Piano_1 = 5,
        Electric_Piano_2 = 6,
        Harpsichord = 7,
        Clavi = 8,
        Celesta = 9,
        Glockenspiel = 10,
        Music_Box = 11,
        Vibraphone = 12,
        Marimba = 13,
        Xylophone = 14,
        Tubular_Bells = 15,
        Dulcimer = 16,
        Drawbar_Organ = 17,
        Percussive_Organ = 18,
        Rock_Organ = 19,
        Church_Organ = 20,
        Reed_Organ = 21,
        Accordion = 22,
        Harmonica = 23,
        Tango_Accordion = 24,
        Acoustic_Guitar_nylon = 25,
        Acoustic_Guitar_steel = 26,
        Electric_Guitar_jazz = 27,
        Electric_Guitar_clean = 28,
        Electric_Guitar_muted = 29,
        Overdriven_Guitar = 30,
        Distortion_Guitar = 31,
        Guitar_harmonics = 32,
        Acoustic_Bass = 33,
        Electric_Bass_finger = 34,
        Electric_Bass_pick = 35,
        Fretless_Bass = 36,
        Slap_Bass_1 = 37,
        Slap_Bass_2 = 38,
        Synth_Bass_1 = 39,
        Synth_Bass_2 = 40,
        Violin = 41,
        Viola = 42,
        Cello = 43,
        Contrabass = 44,
        Tremolo_Strings = 45,
        Pizzicato_Strings = 46,
        Orchestral_Harp = 47,
        Timpani = 48,
        String_Ensemble_1 = 49,
        String_Ensemble_2 = 50,
        SynthStrings_1 = 51,
        SynthStrings_2 = 52,
        Choir_Aahs = 53,
        Voice_Oohs = 54,
        Synth_Voice = 55,
        Orchestra_Hit = 56,
        Trumpet = 57,
        Trombone = 58,
        Tuba = 59,
        Muted_Trumpet = 60,
        French_Horn = 61,
        Brass_Section = 62,
        SynthBrass_1 = 63,
        SynthBrass_2 = 64,
        Soprano_Sax = 65,
        Alto_Sax = 66,
        Tenor_Sax = 67,
        Baritone_Sax = 68,
        Oboe = 69,
        English_Horn = 70,
        Bassoon = 71,
        Clarinet = 72,
        Piccolo = 73,
        Flute = 74,
        Recorder = 75,
        Pan_Flute = 76,
        Blown_Bottle = 77,
        Shakuhachi = 78,
        Whistle = 79,
        Ocarina = 80,
        Lead_1_square = 81,
        Lead_2_sawtooth = 82,
        Lead_3_calliope = 83,
        Lead_4_chiff = 84,
        Lead_5_charang = 85,
        Lead_6_voice = 86,
        Lead_7_fifths = 87,
        Lead_8_bass_lead = 88,
        Pad_1_new_age = 89,
        Pad_2_warm = 90,
        Pad_3_polysynth = 91,
        Pad_4_choir = 92,
        Pad_5_bowed = 93,
        Pad_6_metallic = 94,
        Pad_7_halo = 95,
        Pad_8_sweep = 96,
        FX_1_rain = 97,
        FX_2_soundtrack = 98,
        FX_3_crystal = 99,
        FX_4_atmosphere = 100,
        FX_5_brightness = 101,
        FX_6_goblins = 102,
        FX_7_echoes = 103,
        FX_8_sci_fi = 104,
        Sitar = 105,
        Banjo = 106,
        Shamisen = 107,
        Koto = 108,
        Kalimba = 109,
        Bag_pipe = 110,
        Fiddle = 111,
        Shanai = 112,
        Tinkle_Bell = 113,
        Agogo = 114,
        Steel_Drums = 115,
        Woodblock = 116,
        Taiko_Drum = 117,
        Melodic_Tom = 118,
        Synth_Drum = 119,
        Reverse_Cymbal = 120,
        Guitar_Fret_Noise = 121,
        Breath_Noise = 122,
        Seashore = 123,
        Bird_Tweet = 124,
        Telephone_Ring = 125,
        Helicopter = 126,
        Applause = 127,
        /// <summary>
        /// Gunshot becomes 127 after the subtraction, which is the highest value a MIDI data byte
        /// holds, so every member fits the program range.
        /// </summary>
        Gunshot = 128
    }

}
