// Stand-in for the postal-code search COM object (there is no COM here). It searches a postal-code
// data file laid out as the public Japanese postal-code CSV (Shift_JIS; 7-digit code in column 3,
// prefecture, city and town in columns 7 to 9). Initialize takes that file, or a folder holding
// KEN_ALL.CSV.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace YAYOIZIPLib
{
    public class ZipSearchController
    {
        private const string NoTownListed = "以下に掲載がない場合";

        private Dictionary<string, List<string[]>> _dictionary;
        private List<string[]> _results = new List<string[]>();
        private string[] _current;

        public int ResultsetCount
        {
            get { return _results.Count; }
        }

        public string State
        {
            get { return _current == null ? string.Empty : _current[1]; }
        }

        public string City
        {
            get { return _current == null ? string.Empty : _current[2]; }
        }

        public string Town
        {
            get { return _current == null ? string.Empty : _current[3]; }
        }

        public string ZipCode
        {
            get { return _current == null ? string.Empty : _current[0]; }
        }

        public void Initialize(string zipDicPath)
        {
            string file = Directory.Exists(zipDicPath) ? Path.Combine(zipDicPath, "KEN_ALL.CSV") : zipDicPath;
            var dictionary = new Dictionary<string, List<string[]>>();
            foreach (string line in File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS")))
            {
                string[] cols = line.Split(',');
                if (cols.Length < 9)
                {
                    continue;
                }
                for (int i = 0; i < cols.Length; i++)
                {
                    cols[i] = cols[i].Trim().Trim('"');
                }
                string town = cols[8] == NoTownListed ? string.Empty : cols[8];
                List<string[]> entries;
                if (!dictionary.TryGetValue(cols[2], out entries))
                {
                    entries = new List<string[]>();
                    dictionary.Add(cols[2], entries);
                }
                entries.Add(new[] { cols[2], cols[6], cols[7], town });
            }
            _dictionary = dictionary;
        }

        /// <summary>
        /// Looks up a 7-digit code; hyphens and other non-digits are ignored, full-width digits count.
        /// </summary>
        public void Execute(string zipCode)
        {
            if (_dictionary == null)
            {
                throw new InvalidOperationException("Initialize has not been called.");
            }
            var digits = new StringBuilder();
            foreach (char c in zipCode ?? string.Empty)
            {
                if (char.IsDigit(c))
                {
                    digits.Append((int)char.GetNumericValue(c));
                }
            }
            List<string[]> entries;
            _results = digits.Length == 7 && _dictionary.TryGetValue(digits.ToString(), out entries) ? entries : new List<string[]>();
            _current = null;
        }

        public void MoveResultset(int index)
        {
            if (index < 0 || index >= _results.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            _current = _results[index];
        }
    }
}
