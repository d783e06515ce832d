/*
 * Splits delay-marked message streams into packages stamped with absolute times. It then merges
 * several streams by sorting those packages and rewriting the gaps between them as delays.
 * GetPackagesList feeds MergeMessagesLists, and TimerPlayer also uses it to schedule its sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace midi
{
    public static class MessageProcessor
    {

        /// <summary>
        /// Объединяет несколько массивов сообщений в один, упорядочивая пакеты сообщений по таймлайну
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        public static int[] MergeMessagesLists(params int[][] lists)
        {
            // OrderBy is a stable sort, so packages with equal times keep the order of the input
            // lists.
            var packages = lists
                .SelectMany(GetPackagesList)
                .OrderBy(mp => mp.TimeLine)
                .ToArray();
            for (var i = 0; i < packages.Count(); i++)
            {
                // Packages that share a time get no marker and follow the previous package at
                // once. The others get 0 and the gap to the previous package. Example: times 0,
                // 500, 500 and 800 give delays 0, 500, none and 300.
                if (i > 0 && packages[i].TimeLine == packages[i - 1].TimeLine)
                {
                }
                else
                    packages[i].MessagesList.InsertRange(0, new[] { 0, i == 0 ? packages[i].TimeLine : packages[i].TimeLine - packages[i - 1].TimeLine });
            }
            return packages.SelectMany(mp => mp.MessagesList).ToArray();
        }

        /// <summary>
        /// Переводит массив сообщений в список пакетов сообщений
        /// </summary>
        /// <param name="msgs"></param>
        /// <returns></returns>
        public static List<MessagesPackage> GetPackagesList(int[] msgs)
        {
            var timeline = 0;
            var i = 0;
            var packages = new List<MessagesPackage>();
            while (msgs.Length > i)
            {
                if (msgs[i] == 0)
                {
                    i++;
                    // Times accumulate: delays of 100 then 200 start packages at 100 and at 300.
                    timeline += msgs[i];
                    packages.Add(new MessagesPackage { TimeLine = timeline });
                }
                else
                {
                    // Messages that come before any delay go into a package at time 0.
                    if (packages.Count == 0) packages.Add(new MessagesPackage { TimeLine = 0 });
                    packages.Last().MessagesList.Add(msgs[i]);
                }
                i++;
            }
            return packages;
        }
    }

    public class MessagesPackage
    {
        public int TimeLine { get; set; }
        public List<int> MessagesList { get; set; } = new List<int>();
    }
}
