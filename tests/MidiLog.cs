using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// Every test shares the one MIDI_OUT_LOG of the process, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace midi.Tests
{
    /// <summary>
    /// Points the MIDI device stand-in (stubs/winmm) at a new file and reads back what it recorded:
    /// one line a call, "ms open|msg|close value".
    /// </summary>
    class MidiLog
    {
        readonly string path = Path.GetTempFileName();

        public MidiLog()
        {
            Environment.SetEnvironmentVariable("MIDI_OUT_LOG", path);
        }

        public List<(long Ms, string Kind, int Value)> Records()
        {
            return File.ReadAllLines(path)
                .Select(l => l.Split(' '))
                .Select(p => (long.Parse(p[0]), p[1], int.Parse(p[2], p[1] == "msg" ? NumberStyles.HexNumber : NumberStyles.Integer)))
                .ToList();
        }

        public int[] Messages()
        {
            return Records().Where(r => r.Kind == "msg").Select(r => r.Value).ToArray();
        }

        /// <summary>
        /// Note-ons as note number + 128 × channel, in the order they were sent.
        /// </summary>
        public int[] NoteOns()
        {
            return Messages().Where(m => (m & 0xF0) == 0x90).Select(m => ((m >> 8) & 0x7F) + 128 * (m & 0x0F)).ToArray();
        }

        /// <summary>
        /// Waits until the stand-in records a close after the first <paramref name="skip"/> records.
        /// </summary>
        public void WaitForClose(int skip = 0)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!Records().Skip(skip).Any(r => r.Kind == "close") && DateTime.Now < until)
                Thread.Sleep(50);
        }
    }
}
