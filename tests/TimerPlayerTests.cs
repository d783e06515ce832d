/*
 * Checks how MessageProcessor turns message lists into packages on a time line and merges them,
 * and that TimerPlayer waits for each package's time.
 */
using System.Linq;
using Xunit;

namespace midi.Tests
{
    /// <summary>
    /// The rules the pausable accompaniment rests on: packages of messages on a time line.
    /// </summary>
    public class TimerPlayerTests
    {
        [Fact]
        public void MergeOrdersPackagesByTimeWithOnePauseForATime()
        {
            var merged = MessageProcessor.MergeMessagesLists(new[] { 0x90, 0, 100, 0x91 }, new[] { 0, 50, 0x92, 0, 50, 0x93 });
            // The first list has 0x90 at 0 and 0x91 at 100, and the second has 0x92 at 50 and 0x93
            // at 100; merged, both 100 ms messages share one 50 ms wait, and time 0 gets its own
            // 0, 0 pair.
            Assert.Equal(new[] { 0, 0, 0x90, 0, 50, 0x92, 0, 50, 0x91, 0x93 }, merged);
        }

        [Fact]
        public void MessagesBeforeTheFirstPauseArePackedAtTimeZero()
        {
            var packages = MessageProcessor.GetPackagesList(new[] { 0x90, 0x91, 0, 30, 0x92 });
            Assert.Equal(new[] { 0, 30 }, packages.Select(p => p.TimeLine));
            Assert.Equal(new[] { 0x90, 0x91 }, packages[0].MessagesList);
        }

        [Fact]
        public void TimerPlayerSendsNoPackageBeforeItsTime()
        {
            var log = new MidiLog();
            var player = new TimerPlayer { MsgList = new[] { 0x7F4590, 0, 300, 0x4580 } };
            player.Open();
            player.Play();
            log.WaitForClose();

            var sent = log.Records().Where(r => r.Kind == "msg").ToArray();
            Assert.Equal(new[] { 0x7F4590, 0x4580 }, sent.Select(r => r.Value));
            // Ticks can be late by up to one interval, so that much slack is allowed.
            Assert.True(sent[1].Ms - sent[0].Ms >= 300 - player.TimerInterval);
        }
    }
}
