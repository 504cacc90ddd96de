/*
 * Guesses a text's delimiter by counting each candidate character over all lines. It keeps only
 * candidates whose total is a non-zero multiple of the line count. The candidate with the highest
 * total wins, or null is returned when none qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmsCLibrary.Helper
{
    public class Detect : Singleton<Detect>
    {
        public Detect()
        { }

        public string DetectDelimiter(IEnumerable<string> lines)
        {
            return DetectDelimiter(lines, new[] { '\t', '|', ',', ':', ';' }); // Leerzeichen als Trennzeichen kann zu nicht überschaubarem Ergebnis führen
        }

        public string DetectDelimiter(IEnumerable<string> lines, IEnumerable<char> delimiters)
        {
            var delimFrequency = new Dictionary<char, int>();

            // A duplicate character among the candidates makes Add throw.
            delimiters.ToList().ForEach(curDelim =>  delimFrequency.Add(curDelim, 0));

            delimFrequency.ToList().ForEach(curDelim => { delimFrequency[curDelim.Key] = lines.Sum(line => line.Count(p => p == curDelim.Key)); });

            // Example with 3 lines: 6 semicolons pass because 6 % 3 == 0, while 4 commas fail. The
            // test is on totals, so 0 and 2 commas over two lines also pass. Ties keep candidate
            // order because the sort is stable. With no lines every total is 0, so the modulo is
            // never reached and null is returned.
            var delimFrequencyFiltered =
                delimFrequency.Where(f => f.Value > 0 && (f.Value % lines.Count()) == 0)
                .OrderByDescending(f => f.Value)
                .ToList();
                

            if (delimFrequencyFiltered.Any()) return delimFrequencyFiltered.First().Key.ToString();
            
            return null;


        }



    }
}
