/*
 * Checks the text notation parser, the conversion of BEEP lines into MIDI words or note numbers,
 * and that MelodyPlayer sends messages but turns each 0, ms pair into a wait.
 */
using System;
using System.Linq;
using Xunit;

namespace midi.Tests
{
    /// <summary>
    /// The rules the melody jobs rest on: the text notation, the BEEP format and playing a message list.
    /// </summary>
    public class MelodyTests
    {
        static string Parse(string notes)
        {
            return new MusicFileParser().Parse(notes);
        }

        [Fact]
        public void KeySignatureAltersOnlyTheLettersItNames()
        {
            // With a 4000 ms whole note each quarter lasts 1000; 1+ raises f to 370 but leaves c
            // at 262, and 2- lowers b and e but not a.
            Assert.Equal("370 1000 262 1000", Parse("1+ 4000 1f4 1c4"));
            Assert.Equal("466 1000 311 1000 440 1000", Parse("2- 4000 1b4 1e4 1a4"));
        }

        [Fact]
        public void AccidentalLastsToTheBarLineWhichRestoresTheKey()
        {
            // c+ gives 277 and the next c in that bar stays sharp (554, an octave up); after the
            // bar line c is 262, f= is 349 and f returns to 370.
            Assert.Equal("277 1000 554 1000 262 1000 349 1000 370 1000", Parse("1+ 4000 1c+4 2c4 | 1c4 1f=4 | 1f4"));
        }

        [Fact]
        public void RestsAndDottedDurations()
        {
            // x is a rest at 0 Hz, and ,8 adds an eighth, so 1000 + 500 = 1500.
            Assert.Equal("0 1000 440 1500", Parse("0 4000 x4 1a4,8"));
        }

        [Fact]
        public void TextWithoutKeyAndLengthOrWithABadKeyThrows()
        {
            Assert.Throws<FormatException>(() => Parse("1a4 1b4"));
            Assert.Throws<ArgumentOutOfRangeException>(() => Parse("8+ 4000 1a4"));
        }

        [Fact]
        public void BeepNotesAndRestsBecomeMessagesAndNoteNumbers()
        {
            // 440 Hz is note 69 (0x45) at velocity 0x7F; a 0 Hz rest becomes just a 0, 250 wait,
            // or -1 in the note-number form.
            Assert.Equal(new[] { 0x7F4590, 0, 500, 0x4580, 0, 250 }, FormatConverter.BeepToMidiMessages("440 500\n0 250"));
            Assert.Equal(new[] { 69, 500, -1, 250, 81, 100 }, FormatConverter.BeepToMidi("440 500 0 250 880 100"));
        }

        [Fact]
        public void MelodyPlayerSendsEveryWordButPausesAndWaitsThem()
        {
            var log = new MidiLog();
            var player = new MelodyPlayer { MsgList = new[] { 0x7F4590, 0, 200, 0x4580, 0x7F4790 } };
            player.Open();
            player.Play();
            player.Close();

            var sent = log.Records().Where(r => r.Kind == "msg").ToArray();
            Assert.Equal(new[] { 0x7F4590, 0x4580, 0x7F4790 }, sent.Select(r => r.Value));
            // The stand-in records whole milliseconds.
            Assert.True(sent[1].Ms - sent[0].Ms >= 195);
        }
    }
}
