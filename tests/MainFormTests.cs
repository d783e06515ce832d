/*
 * Clicks each main-window button on a freshly shown form and checks the MIDI log: the note-ons,
 * the opening program change and the time to close. For the accompaniment it also checks that
 * pausing stops output and that going on finishes it.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace midi.Tests
{
    /// <summary>
    /// Each job of the main window, started with its own control, as the stand-in device records it.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Expected note-ons are all on channel 0, so NoteOns returns them as plain note numbers.
        /// </summary>
        static readonly int[] imperialNotes = { 67, 67, 67, 63, 70, 67, 63, 70, 67, 74, 74, 74, 75, 70, 66, 63, 70, 67 };
        static readonly int[] elCondorPasaNotes = { 59, 64, 63, 64, 66, 67, 66, 67, 69, 71, 74, 71, 69, 67, 64, 67, 64 };

        static MainForm ShowMainForm()
        {
            var form = new MainForm();
            form.Show();
            return form;
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        /// <summary>
        /// Each case gives the program-change word sent first, or 0 when none is sent, and the
        /// shortest run in milliseconds.
        /// </summary>
        [Theory]
        [InlineData("btnImperialWithMessages", 0, 6800)]
        [InlineData("btnImperialWithNotes", 0x2CC0, 6800)]
        [InlineData("btnElCondorPasaWithNotes", 0x4DC0, 5000)]
        [InlineData("btnElCondorPasaWithMessages", 0x4EC0, 5000)]
        public void MelodyButtonPlaysTheResourceNotes(string button, int programChange, int length)
        {
            var log = new MidiLog();
            using (var form = ShowMainForm())
                Click(form, button);

            var messages = log.Messages();
            Assert.Equal(button.Contains("Imperial") ? imperialNotes : elCondorPasaNotes, log.NoteOns());
            // The program change where the method sends one, else none before the first note.
            Assert.Equal(programChange, (messages[0] & 0xF0) == 0xC0 ? messages[0] : 0);
            var records = log.Records();
            Assert.Equal("close", records.Last().Kind);
            // The span to the close must cover the melody, less 5 ms for whole-millisecond
            // logging.
            Assert.True(records.Last().Ms - records.First().Ms >= length - 5);
        }

        [Fact]
        public void ElCondorPasaWithChordsPausesAndGoesOnFromThePause()
        {
            var log = new MidiLog();
            using (var form = ShowMainForm())
            {
                Click(form, "btnPlayChords");
                // 1600 ms falls inside the second 1000 ms bar.
                Thread.Sleep(1600);
                Click(form, "btnPause");
                var paused = log.Records().Count;
                Thread.Sleep(600);
                Assert.Equal(paused, log.Records().Count);
                Click(form, "btnGoOn");
                // Skipping the earlier records makes the wait look only for a close written after
                // going on.
                log.WaitForClose(paused);
            }

            // Block chords (the first template) on channel 1 at the bar starts, the melody on channel 0.
            int[] em = { 180, 183, 187 }, g = { 183, 187, 190 };
            // Em is 4, 7, 11 and G is 7, 11, 14; adding 48 for octave 4 and 128 for channel 1
            // (status 0x91) gives 180, 183, 187 for Em, with each chord ahead of its bar's melody
            // notes.
            var expected = em.Concat(new[] { 59, 64, 63, 64 }).Concat(em).Concat(new[] { 66, 67, 66, 67 })
                .Concat(g).Concat(new[] { 69, 71, 74 }).Concat(g).Concat(new[] { 71, 69, 67, 64 })
                .Concat(em).Concat(new[] { 67, 64 });
            Assert.Equal(expected, log.NoteOns());
            Assert.Equal("close", log.Records().Last().Kind);
        }

        [Fact]
        public void DeviceListShowsTheDevice()
        {
            using (var form = ShowMainForm())
                Assert.Equal(new object[] { "Stand-in MIDI Out" }, ((ListBox)form.Controls["lbDevices"]).Items.Cast<object>());
        }

        [Fact]
        public void TestChordPlaysAndShowsTheCallbackCode()
        {
            var log = new MidiLog();
            string shown = null;
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var form = ShowMainForm())
            {
                // The callback's message box is modal; this timer ticks inside its loop, reads it and closes it.
                closer.Tick += (s, e) =>
                {
                    // Any open form other than the main one is taken as the message box.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box == null)
                        return;
                    // The box's text is looked for among its private string fields.
                    shown = box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string))
                        .Select(f => (string)f.GetValue(box))
                        .FirstOrDefault(t => t == "967");
                    // Closing it ends the modal loop so the click returns.
                    box.Close();
                };
                closer.Start();
                Click(form, "btnTestChord");
            }

            Assert.Equal("967", shown);
            // Three note-ons at velocity 0x10 on channel 0 follow the 0xC0 word, with no note-off.
            Assert.Equal(new[] { 0x14C0, 0x103C90, 0x104090, 0x104390 }, log.Messages());
        }
    }
}
