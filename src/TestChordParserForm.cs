/*
 * Test form whose play button parses the chord text, shifts it by the chosen octave, expands it
 * through the template text, and plays the resulting message list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace midi
{
    [DisplayName("Тестер аккордов")]
    [Description("Форма для тестирования парсера аккордов. Аккорд записывается в текстовое поле для аккорда, а с помощью шаблона, вставляемого во второе поле можно проиграть звуки аккорда.")]
    public partial class TestChordParserForm : Form
    {
        public TestChordParserForm()
        {
            InitializeComponent();
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Each parsed note is raised by 12 per octave step, so octave 4 adds 48. The leading
            // 6592 is nonzero, so Play sends it as a message first.
            var message = new[] { 6592 }.Concat(
                ChordMaster.CreateChordFromTemplate(tbTemplate.Text, ChordMaster.ParseChord(tbChord.Text)
                    .Select(i => i+(int)nudOctave.Value*12)
                    .ToArray(), 3000, 127, 1));
            var player = new MelodyPlayer { MsgList = message.ToArray() };
            player.Open();
            player.Play();
            player.Close();
        }
    }
}
