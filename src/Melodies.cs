/*
 * Plays embedded melodies through MelodyPlayer in one of two ways. One way converts a BEEP string
 * to a short-message list and lets Play walk it. The other converts it to note/duration pairs and
 * loops over them here, sleeping for rests and calling PlayNote for notes. The El Condor Pasa
 * routines first turn the resource's text notation into BEEP with MusicFileParser. Each routine
 * blocks until the melody ends, opening and closing the device itself.
 */
using System.Linq;

namespace midi
{
    public static class Melodies
    {
        public static void PlayImperialWithMessages()
        {
            var player = new MelodyPlayer();
            player.MsgList = FormatConverter.BeepToMidiMessages(Properties.Resources.ImperialBeep);
            player.Open();
            player.Play();
            player.Close();
        }

        public static void PlayImperialWithNotes()
        {
            var notes = FormatConverter.BeepToMidi(Properties.Resources.ImperialBeep);
            var player = new MelodyPlayer();
            player.Open();
            // The int overload shifts 44 straight into the message, without the minus one that the
            // enum overload applies.
            player.SetInstrument(44);
            for (var i = 0; i < notes.Length; i+=2)
            {
                if (notes[i] == -1)
                {
                    System.Threading.Thread.Sleep(notes[i + 1]);
                }
                else
                {
                    player.PlayNote(notes[i], notes[i+1]);
                }
            }
            player.Close();
        }

        public static void PlayElCondorPasaWithNotes()
        {
            var musicFileParser = new MusicFileParser();
            var beep = musicFileParser.Parse(Properties.Resources.ElCondorPasa);
            var notes = FormatConverter.BeepToMidi(beep);
            var player = new MelodyPlayer();
            player.Open();
            player.SetInstrument(MusicalInstruments.Shakuhachi);
            for (var i = 0; i < notes.Length; i += 2)
            {
                if (notes[i] == -1)
                {
                    System.Threading.Thread.Sleep(notes[i + 1]);
                }
                else
                {
                    player.PlayNote(notes[i], notes[i + 1]);
                }
            }
            player.Close();
        }

        public static void PlayElCondorPasaWithMessages()
        {
            var player = new MelodyPlayer();
            var msf = new MusicFileParser();
            // The leading 20160 is nonzero, so Play sends it as a short message before any note.
            player.MsgList = new[]{20160}.Concat(FormatConverter.BeepToMidiMessages(msf.Parse(Properties.Resources.ElCondorPasa)))
                .ToArray();
            player.Open();
            player.Play();
            player.Close();
        }
    }
}
