using System;
using System.Linq;
using System.Windows.Forms;

namespace midi
{
    /// <summary>
    /// Главное окно программы: мелодии, тестер аккордов, El Condor Pasa с аккомпанементом,
    /// список устройств MIDI и тестовый аккорд.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Длительность такта мелодии ElCondorPasa в миллисекундах: целая нота 2000 мс, размер 2/4
        /// </summary>
        const int barDuration = 1000;
        TimerPlayer timerPlayer;

        public MainForm()
        {
            InitializeComponent();
            cbTemplate.SelectedIndex = 0;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            var music = new Music();
            for (var i = 0; i < music.GetDeviceNum(); i++)
            {
                lbDevices.Items.Add(music.GetDevCaps(i).szPname);
            }
        }

        private void btnImperialWithMessages_Click(object sender, EventArgs e)
        {
            Melodies.PlayImperialWithMessages();
        }

        private void btnImperialWithNotes_Click(object sender, EventArgs e)
        {
            Melodies.PlayImperialWithNotes();
        }

        private void btnElCondorPasaWithNotes_Click(object sender, EventArgs e)
        {
            Melodies.PlayElCondorPasaWithNotes();
        }

        private void btnElCondorPasaWithMessages_Click(object sender, EventArgs e)
        {
            Melodies.PlayElCondorPasaWithMessages();
        }

        private void btnChordTester_Click(object sender, EventArgs e)
        {
            new TestChordParserForm().Show();
        }

        /// <summary>
        /// Объединяет мелодию El Condor Pasa (канал 0) с аккордами по выбранному шаблону (канал 1)
        /// и проигрывает их по таймеру, не занимая окно.
        /// </summary>
        private void btnPlayChords_Click(object sender, EventArgs e)
        {
            var templates = new[]
            {
                Properties.Resources.ChordTemplate_1,
                Properties.Resources.ChordTemplate_2,
                Properties.Resources.ChordTemplate_3,
                Properties.Resources.ChordTemplate_4
            };
            var template = templates[cbTemplate.SelectedIndex];
            var melody = new[] { 20160 }.Concat(FormatConverter.BeepToMidiMessages(new MusicFileParser().Parse(Properties.Resources.ElCondorPasa)))
                .ToArray();
            // Аккорды берутся в 4-й октаве, как в тестере аккордов по умолчанию, по одному на такт.
            var chords = Properties.Resources.ElCondorPasaChords
                .Split(" \t\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .SelectMany(name => ChordMaster.CreateChordFromTemplate(template, ChordMaster.ParseChord(name)
                    .Select(i => i + 4 * 12)
                    .ToArray(), barDuration, 80, 2))
                .ToArray();
            // Один проигрыватель на окно: повторное нажатие начинает аккомпанемент заново, а не
            // запускает второй рядом с первым.
            timerPlayer = timerPlayer ?? new TimerPlayer();
            timerPlayer.MsgList = MessageProcessor.MergeMessagesLists(melody, chords);
            timerPlayer.Play();
            btnPause.Enabled = true;
            btnGoOn.Enabled = true;
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            timerPlayer.Pause();
        }

        private void btnGoOn_Click(object sender, EventArgs e)
        {
            timerPlayer.GoOn();
        }

        private void btnTestChord_Click(object sender, EventArgs e)
        {
            new Music().PlayC();
        }
    }
}
