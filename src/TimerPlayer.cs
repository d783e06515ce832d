using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace midi
{
    class TimerPlayer:PlayerBase
    {
        Queue<MessagesPackage> pkgqueue;
        public int TimerInterval { get; set; } = 50;
        Timer timer;
        public int TimeLine { get; set; }

        /// <summary>
        /// Runs on a thread-pool thread every TimerInterval ms and sends every package whose time
        /// has been reached; the queue ending disposes the timer and closes the device.
        /// </summary>
        private void TimerTick(object state)
        {
            // Pause may set pkgqueue to null while a tick runs, so a tick keeps the queue it began
            // with and does nothing after a Pause.
            var queue = pkgqueue;
            if (queue == null)
            {
                return;
            }
            if(queue.Count == 0 || queue.Peek() == null)
            {
                timer.Dispose();
                TimeLine = 0;
                Close();
                return;
            }
            // Packages are due when their time is not past TimeLine, so timing resolution is
            // TimerInterval (50 ms by default).
            while(queue.Count > 0 && !(queue.Peek().TimeLine > TimeLine))
            {
                queue.Dequeue().MessagesList.ForEach(msg => midiOutShortMsg(handle, msg));
            }
            TimeLine += TimerInterval;
        }

        private void CreatePackageQueue()
        {
            var packages = MessageProcessor.GetPackagesList(MsgList);
            // Packages up to the last tick's time (TimeLine - TimerInterval) were already sent.
            pkgqueue = new Queue<MessagesPackage>(packages.Where(p => p.TimeLine > TimeLine - TimerInterval));
        }

        public void Pause()
        {
            // Resetting the queue to null stops sending; GoOn rebuilds the queue from the packages
            // not yet sent and keeps TimeLine, so playing goes on from where it stopped.
            timer.Dispose();
            pkgqueue = null;
            Close();
        }

        public void GoOn()
        {
            CreatePackageQueue();
            // A timer still running is stopped, so only one sends the queue. The handle from an
            // earlier Open is used; after Pause or finish it is 0 and the device is opened again.
            timer?.Dispose();
            if (handle == 0)
            {
                Open();
            }
            timer = new Timer(TimerTick, null, 0, TimerInterval);
        }
        public override void Play()
        {
            TimeLine = 0;
            GoOn();
        }
    }
}
