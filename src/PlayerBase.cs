/*
 * Base class for players that holds the winmm handle and the MsgList. Open opens MIDI device 0
 * with no callback. Close releases the device and resets the handle to 0, which TimerPlayer checks
 * to decide whether to reopen. Subclasses implement Play, which sends MsgList through the handle
 * after Open.
 */
using System.Runtime.InteropServices;

namespace midi
{
    public abstract class PlayerBase
    {
        [DllImport("winmm.dll", EntryPoint = "midiOutOpen")]
        protected static extern int midiOutOpen(ref int handle, int deviceID, MidiCallBack proc, int instance, int flags);

        [DllImport("winmm.dll", EntryPoint = "midiOutShortMsg")]
        protected static extern int midiOutShortMsg(int handle, int message);

        [DllImport("winmm.dll", EntryPoint = "midiOutClose")]
        protected static extern int midiOutClose(int handle);

        public int[] MsgList { get; set; }

        protected int handle = 0;
        protected PlayerBase() { }

        public void Open()
        {
            midiOutOpen(ref handle, 0, null, 0, 0);
        }
        protected delegate void MidiCallBack(int handle, int msg, int instance, int param1, int param2);
        public void Close()
        {
            midiOutClose(handle);
            handle = 0;
        }

        public abstract void Play();
       
    }
}
