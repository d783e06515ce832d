using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace midi
{
    /// <summary>
    /// Разбирает запись аккорда и строит из нот аккорда массив сообщений по шаблону
    /// </summary>
    public static class ChordMaster
    {
        /// <summary>
        /// Сопоставляет букве основного тона расстояние в полутонах от ноты до
        /// </summary>
        static Dictionary<char, int> rootPosition = new Dictionary<char, int>()
        {
            { 'C', 0 },
            { 'D', 2 },
            { 'E', 4 },
            { 'F', 5 },
            { 'G', 7 },
            { 'A', 9 },
            { 'B', 11 }
        };
        /// <summary>
        /// Сопоставляет обозначению вида аккорда интервалы его звуков от основного тона
        /// </summary>
        static Dictionary<string, int[]> chordIntervals = new Dictionary<string, int[]>()
        {
            { "", new[] { 0, 4, 7 } },
            { "m", new[] { 0, 3, 7 } },
            { "7", new[] { 0, 4, 7, 10 } },
            { "m7", new[] { 0, 3, 7, 10 } },
            { "dim", new[] { 0, 3, 6 } },
            { "aug", new[] { 0, 4, 8 } }
        };
        /// <summary>
        /// Регулярное выражение, определяющее основной тон, знак альтерации и вид аккорда
        /// </summary>
        static Regex chordAtom = new Regex(@"^(?<root>[A-G])(?<alterative>#|b)?(?<kind>m7|m|7|dim|aug)?$", RegexOptions.Compiled);

        /// <summary>
        /// Возвращает ноты аккорда в полутонах от ноты до нулевой октавы, начиная с основного тона, по возрастанию
        /// </summary>
        /// <param name="chord">Запись аккорда, например "Am", "C#m7" или "Bbdim"</param>
        /// <returns></returns>
        public static int[] ParseChord(string chord)
        {
            var match = chordAtom.Match(chord.Trim());
            if (!match.Success)
            {
                throw new FormatException("Аккорд записывается буквой основного тона от A до G, за которой может следовать знак альтерации (# - диез, b - бемоль) и вид аккорда: ничего - мажор, m - минор, 7, m7, dim или aug.");
            }
            var alterative = match.Groups["alterative"].Value;
            var root = rootPosition[match.Groups["root"].Value[0]] + (alterative == "#" ? 1 : alterative == "b" ? -1 : 0);
            return chordIntervals[match.Groups["kind"].Value].Select(i => root + i).ToArray();
        }

        /// <summary>
        /// Строит массив сообщений для midiOutShortMsg, проигрывающий ноты аккорда по шаблону.
        /// Каждая непустая строка шаблона отвечает за одну ноту аккорда, каждый символ - за один шаг:
        /// "x" - нота звучит на этом шаге, любой другой символ - тишина.
        /// </summary>
        /// <param name="template">Шаблон: строки по числу нот аккорда</param>
        /// <param name="notes">Номера нот аккорда</param>
        /// <param name="duration">Длительность всего шаблона в миллисекундах, делится между шагами поровну</param>
        /// <param name="velocity">Сила нажатия</param>
        /// <param name="channel">Номер канала, начиная с 1</param>
        /// <returns></returns>
        public static int[] CreateChordFromTemplate(string template, int[] notes, int duration, int velocity, int channel)
        {
            var lines = template.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .Take(notes.Length)
                .ToArray();
            var messages = new List<int>();
            if (lines.Length == 0)
                return messages.ToArray();
            var stepsCount = lines.Max(l => l.Length);
            var stepDuration = duration / stepsCount;
            for (var step = 0; step < stepsCount; step++)
            {
                var sounding = Enumerable.Range(0, lines.Length)
                    .Where(n => step < lines[n].Length && lines[n][step] == 'x')
                    .Select(n => notes[n])
                    .ToArray();
                /* 144 - статус "нажатие", 128 - статус "отпускание", младшие 4 бита - канал */
                messages.AddRange(sounding.Select(note => (velocity << 16) + (note << 8) + 144 + channel - 1));
                messages.Add(0);
                messages.Add(stepDuration);
                messages.AddRange(sounding.Select(note => (note << 8) + 128 + channel - 1));
            }
            return messages.ToArray();
        }
    }
}
