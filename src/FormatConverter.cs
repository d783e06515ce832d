/*
 * Converts a BEEP string, made of whitespace-separated frequency and duration pairs, either into
 * note/duration pairs or into a flat stream of winmm short messages with delay markers. Both
 * converters split the text the same way and read the tokens two at a time. They map each
 * frequency to a note number through NoteNumberFromFriquency. A frequency token of "0" is a rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace midi
{
    public class FormatConverter
    {
        public static int[] BeepToMidi(string beep)
        {
            var notes = new List<int>();
            // Splitting on space, tab, CR and LF with empty entries removed lets pairs span lines.
            // The tokens must come in pairs, because str[i + 1] is read on every step.
            var str = beep.Split(" \t\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < str.Length; i += 2)
            {
                if (str[i] == "0")
                {
                    // -1 marks a rest, so the players sleep for the duration that follows instead
                    // of sounding a note.
                    notes.Add(-1);
                }
                else
                {
                    notes.Add(NoteNumberFromFriquency(double.Parse(str[i])));
                }
                notes.Add(int.Parse(str[i + 1]));
            }
            return notes.ToArray();
        }

        /// <summary>
        /// Конвертирует представление мелодии из формата BEEP в формат входных данных для функции Winmm.midiOutShortMsg
        /// </summary>
        /// <param name="beep">Строковое представление мелодии в формате BEEP</param>
        /// <returns></returns>
        public static int[] BeepToMidiMessages(string beep)
        {
            var notes = new List<int>();
            var str = beep.Split(" \t\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < str.Length; i += 2)
            {
                var duration = int.Parse(str[i + 1]);
                if (str[i] == "0")
                {
                    // MelodyPlayer.Play and MessageProcessor read a 0 word as a delay marker, and
                    // the next int is the number of milliseconds to wait.
                    notes.Add(0);
                    notes.Add(duration);
                }
                else
                {
                    var noteNum = NoteNumberFromFriquency(double.Parse(str[i]));
                    /* 144 - статус "нажатие", 128 - статус "отпускание" */
                    var noteOn = (127 << 16) + (noteNum << 8) + 144;
                    notes.Add(noteOn);
                    // Each note becomes note-on, delay marker, duration and note-off, so it sounds
                    // for duration ms before it is released.
                    notes.Add(0);
                    notes.Add(duration);
                    var noteOff = (noteNum << 8) + 128;
                    notes.Add(noteOff);
                }
            }
            return notes.ToArray();
        }

        /// <summary>
        /// Расчет кода ноты из значения частоты в герцах
        /// </summary>
        /// <param name="friquency"></param>
        /// <returns></returns>
        public static int NoteNumberFromFriquency(double friquency)
        {
            // Example: 440 Hz gives 69 + 12 * log2(1) = 69, 880 Hz gives 81, and 262 Hz gives
            // about 69 - 8.98, which rounds to 60.
            return (int)Math.Round(69 + 12 * (Math.Log(friquency / 440) / Math.Log(2)));
        }
    }
}
