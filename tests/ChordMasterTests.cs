/*
 * Tests ChordMaster's parsing and template rendering directly, and once through the chord tester
 * opened from the main form, against the words the MIDI log recorded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace midi.Tests
{
    public class ChordMasterTests
    {
        [Fact]
        public void ChordTesterOpenedFromTheMainWindowPlaysTheChordByTheTemplate()
        {
            var log = new MidiLog();
            using (var main = new MainForm())
            {
                main.Show();
                ((Button)main.Controls["btnChordTester"]).PerformClick();
                using (var tester = Application.OpenForms.OfType<TestChordParserForm>().Single())
                {
                    // Am is 9, 12, 16 and octave 4 adds 48, giving the notes 0x39, 0x3C and 0x40
                    // in the expected words.
                    tester.Controls["tbChord"].Text = "Am";
                    ((NumericUpDown)tester.Controls["nudOctave"]).Value = 4;
                    tester.Controls["tbTemplate"].Text = Properties.Resources.ChordTemplate_2.Replace("\n", "\r\n");
                    ((Button)tester.Controls["btnPlay"]).PerformClick();
                }
            }

            // A rising arpeggio: each note sounds for a third of the 3000 ms.
            Assert.Equal(new[] { 0x19C0, 0x7F3990, 0x3980, 0x7F3C90, 0x3C80, 0x7F4090, 0x4080 }, log.Messages());
            var times = log.Records().Where(r => r.Kind == "msg").Select(r => r.Ms).ToArray();
            // Indexes 1 and 2 are the first note's on and off, and 995 leaves room for
            // whole-millisecond logging.
            Assert.True(times[2] - times[1] >= 995 && times[4] - times[3] >= 995);
        }

        [Fact]
        public void ParseChordCombinesRootAccidentalAndKind()
        {
            // C# is 0 + 1 plus m7's 0, 3, 7, 10; Bb is 11 - 1 after trimming, plus dim's 0, 3, 6.
            Assert.Equal(new[] { 1, 4, 8, 11 }, ChordMaster.ParseChord("C#m7"));
            Assert.Equal(new[] { 10, 13, 16 }, ChordMaster.ParseChord(" Bbdim "));
            Assert.Equal(new[] { 7, 11, 14 }, ChordMaster.ParseChord("G"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("H")]
        [InlineData("Cmaj")]
        public void ParseChordRejectsWhatIsNotAChord(string chord)
        {
            // Each one fails the anchored pattern: no letter, a letter outside A to G, or a kind
            // that is not in the list.
            Assert.Throws<FormatException>(() => ChordMaster.ParseChord(chord));
        }

        [Fact]
        public void TemplateStepsShareTheDurationAndSilentStepsArePauses()
        {
            // Take(2) drops the third line, leaving 3 steps of 300 / 3 = 100 ms; channel 2 gives
            // 0x91 and 0x81, and the silent middle step is only a pause.
            Assert.Equal(new[] { 0x644091, 0, 100, 0x4081, 0, 100, 0x644091, 0x644391, 0, 100, 0x4081, 0x4381 },
                ChordMaster.CreateChordFromTemplate("x-x\r\n--x\r\nxxxx", new[] { 64, 67 }, 300, 100, 2));
            Assert.Empty(ChordMaster.CreateChordFromTemplate("", new[] { 64, 67 }, 300, 100, 1));
        }
    }
}
