using System.Threading;

namespace midi
{
    class MelodyPlayer : PlayerBase
    {
        public void SetInstrument(int id)
        {
            // Program change on channel 0 (status 192), program number in byte 1.
            midiOutShortMsg(handle,(id<<8) + 192);
        }

        public void PlayNote(int note, int duration)
        {
            // Blocks the calling thread for the whole note; note-off is sent even if the device
            // ignored note-on.
            midiOutShortMsg(handle,(127<<16)+(note<<8)+144);
            Thread.Sleep(duration);
            midiOutShortMsg(handle,(127<<16)+(note<<8)+128);
        }
        /// <summary>
        /// The enum values are 1-based while the MIDI program byte is 0-based, so one is subtracted
        /// from the member.
        /// </summary>
        public void SetInstrument(MusicalInstruments id)
        {
            midiOutShortMsg(handle, (((int)id - 1) << 8) + 192);
        }
        /// <summary>
        /// Walks MsgList sending each word as a short message; a 0 consumes the following word as a
        /// sleep in milliseconds. A trailing 0 with no delay after it reads past the array end.
        /// </summary>
        public override void Play()
        {
            for (var i = 0; i < MsgList.Length; i++)
            {
                if (MsgList[i] == 0)
                {
                    i++;
                    Thread.Sleep(MsgList[i]);
                }
                else
                {
                    midiOutShortMsg(handle, MsgList[i]);
                }
            }
        }
    }
}
