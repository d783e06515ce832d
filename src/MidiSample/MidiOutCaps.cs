/*
 * Mirrors the winmm MIDI output capabilities record, which midiOutGetDevCaps fills.
 */
using System.Runtime.InteropServices;

namespace MidiSample
{
    public struct MidiOutCaps
    {
        public ushort wMid;
        public ushort wPid;
        public uint vDriverVersion;
        /// <summary>
        /// SizeConst 32 makes the name an inline buffer, which Marshal.SizeOf counts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPname;
        public ushort wTechnology;
        public ushort wVoices;
        public ushort wNotes;
        public ushort wChannelMask;
        public uint dwSupport;
    }
}
