using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace midi
{
    class MusicFileParser
    {
        /// <summary>
        /// Order in which sharps and flats are added to a key signature; a key "3+" takes the first
        /// three letters.
        /// </summary>
        const string sharpChars = "fcgdaeb";
        const string flatChars = "beadgcf";

        /// <summary>
        /// Обновляет данные о текущей тональности исходя из строкового представления
        /// </summary>
        void RefreshKey()
        {
            // Called at every bar line, so accidentals set inside a bar last only until the next
            // "|".
            if (key == "0")
            {
                currentAlteratives.Keys.ToList().ForEach(c => currentAlteratives[c] = 0);
            }
            else if (key.Length == 2 && char.IsDigit(key[0]) && "+-".Contains(key[1]))
            {
                int plusOrMinus = key[1] == '+' ? 1 : -1;
                // key[0] - '0' is the count of altered letters; values above 7 throw from
                // Substring.
                var alters = (plusOrMinus == 1 ? sharpChars : flatChars).Substring(0, key[0] - '0');
                currentAlteratives.Keys.ToList().ForEach(c => currentAlteratives[c] = alters.Contains(c) ? plusOrMinus : 0);
            }
            else
            {
                throw new FormatException("Строка, обозначающая тональность должна иметь значение \"0\" или состоять из двух символов, первый из которых - число, а второй - плюс или минус.");
            }
        }
        /// <summary>
        /// сопоставляет буквам нот число, которое нужно прибавить или отнять,
        /// чтобы найти расстояние в полутонах от первой ноты первой октавы. 
        /// </summary>
        Dictionary<char, int> notePosition = new Dictionary<char, int>()
        {
            { 'a' , 0},
            { 'b' , 2 },
            { 'c', -9 },
            { 'd', -7 },
            { 'e', -5 },
            { 'f', -4 },
            { 'g', -2 }
        };
        /// <summary>
        /// Определяет текущий знак альтерации (1 - диез, 0 - бекар и -1 - бемоль) для данной буквы
        /// </summary>
        Dictionary<char, int> currentAlteratives = new Dictionary<char, int>()
        {{ 'a' , 0},
            {'b' , 0},
            {  'c', 0 },
            {  'd' , 0},
            {  'e' , 0},
            {  'f' , 0},
            {  'g' , 0}
        };
        string key = "0";
        double fullNoteDuration = 4000d;
        /// <summary>
        /// Регулярное выражение, определяющее данные о конкретной ноте
        /// </summary>
        Regex noteAtom = new Regex(@"(?<octave>[0-5])(?<note>[a-g])(?<alterative>\+\+|--|\+|-|=)?(?<duration>\d+(,\d+)*)|(?<pause>x)(?<duration>\d+(,\d+)*)|(?<beat>\|)", RegexOptions.Compiled);
        /// <summary>
        /// Регулярное выражение, определяющее параметры музыкального файла (тональность и длительность целой ноты) в начале текстового файла 
        /// </summary>
        Regex meta = new Regex(@"^(?<key>0|\d[+-])\s(?<fulldur>\d+)", RegexOptions.Compiled);
        /// <summary>
        /// Основной метод класса. Принимает содержимое текстового музыкального файла и возвращает строковое представление в формате BEEP
        /// </summary>
        /// <param name="notes"></param>
        /// <returns></returns>
        public string Parse(string notes)
        {
            // The metadata must start the text; without it the groups are empty, double.Parse
            // throws, and parsing stops.
            var mt = meta.Match(notes);
            key = mt.Groups["key"].Value;
            fullNoteDuration = double.Parse(mt.Groups["fulldur"].Value);
            RefreshKey();
            var resultCollection = new List<string>();

            // Matches atoms anywhere in the text, so unmatched characters are silently skipped;
            // the metadata digits do not form an atom because no note letter or "x" follows them.
            var col = noteAtom.Matches(notes);
            foreach (Match match in col)
            {
                // A bar line produces no output; it only restores the key signature accidentals.
                if (match.Groups["beat"].Success)
                    RefreshKey();
                else if (match.Groups["pause"].Success)
                {
                    var dur = CalculateDuration(match.Groups["duration"].Value);
                    resultCollection.Add("0");
                    resultCollection.Add(dur.ToString());
                }
                else
                {
                    var freq = CalculateFriquency(match.Groups["octave"].Value, match.Groups["note"].Value, match.Groups["alterative"].Value);
                    var dur = CalculateDuration(match.Groups["duration"].Value);
                    resultCollection.Add(freq.ToString());
                    resultCollection.Add(dur.ToString());
                }
            }
            return string.Join(" ", resultCollection);
        }

        /// <summary>
        /// извлекает информацию о частоте данной ноты
        /// </summary>
        /// <param name="octave">Октава</param>
        /// <param name="note">"Буква" лада (фактически, названия нот) </param>
        /// <param name="alterative">Снижение или повышение тона (диез или бемоль)</param>
        /// <returns></returns>
        int CalculateFriquency(string octave, string note, string alterative)
        {
            // An explicit accidental persists for this letter in every octave until the next bar
            // line or key refresh.
            var c = note[0];
            if (alterative.Length > 0)
            {
                int al = 0;
                switch (alterative)
                {
                    case "+":
                        al = 1;
                        break;
                    case "++":
                        al = 2;
                        break;
                    case "-":
                        al = -1;
                        break;
                    case "--":
                        al = -2;
                        break;
                    case "=":
                        al = 0;
                        break;
                }
                currentAlteratives[c] = al;
            }
            // Semitones from A in octave 1 (440 Hz); e.g. "1c" gives -9, about 262 Hz, and "2a"
            // gives 12, 880 Hz.
            double p = (int.Parse(octave) - 1) * 12 + notePosition[c] + currentAlteratives[c];
            var friquency = 440 * Math.Pow(2, p / 12);
            // Frequency is rounded to whole hertz before being turned back into a note number, so
            // rounding still lands on the same semitone.
            return (int)Math.Round(friquency);
        }
        /// <summary>
        /// Находит продолжительность данной ноты. 
        /// </summary>
        /// <param name="noteDur">Строка типа d,dd с долями целой ноты, продолжительности которых суммируются</param>
        /// <returns></returns>
        int CalculateDuration(string noteDur)
        {
            // Each part is a fraction of a whole note summed together, e.g. "4,8" with 4000 ms
            // gives 1000 + 500 = 1500; a part of 0 gives infinity and breaks the int cast.
            return (int)Math.Round(noteDur.Split(',').Select(d => fullNoteDuration / double.Parse(d)).Sum());
        }
    }

  
}
