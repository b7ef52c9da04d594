using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// Reads RFD header (init) fields, either from an RFD text file or from the header storage of
    /// a binarized RFD data file.
    ///
    /// In a text file the fields stand in a block after the #RFDHeader word:
    ///   #RFDHeader { name = "text"; count = 3; enabled = true; flag; }
    /// A quoted value is a string, a number an integer, true/false a boolean, and a name with no
    /// value has none.
    /// </summary>
    public class RFDHeaderReader : IDisposable
    {
        private static readonly Encoding enc = Encoding.GetEncoding(932);

        private readonly string filePath;
        private readonly string systemName;
        private readonly IEnumerable<string> search;

        private IEnumerator<RFDHeaderInfo> contents;
        private IEnumerator<KeyValuePair<string, RFDHeaderInfo>> listContents;

        public bool status;

        /// <summary>
        /// The fields last read.
        /// </summary>
        public RFHValueList valuelist;

        /// <summary>
        /// Reads the header block of an RFD text file, looked up in the search folders.
        /// </summary>
        public RFDHeaderReader(string rfdname, IEnumerable<string> search)
        {
            this.search = search;
            valuelist = new RFHValueList();
            try
            {
                string path = RFDReader.Find(rfdname, search);
                if (path != null)
                {
                    valuelist = ParseText(File.ReadAllText(path, enc));
                    valuelist.RFDName = rfdname;
                    status = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
                status = false;
            }
        }

        /// <summary>
        /// Reads headers from the binarized data file of the given system.
        /// </summary>
        public RFDHeaderReader(string filename, string sysname, IEnumerable<string> search)
        {
            filePath = filename;
            systemName = sysname;
            this.search = search;
            valuelist = new RFHValueList();
            status = filename != null && sysname != null;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// First field of the header read at construction.
        /// </summary>
        public bool getInfoContentsFirst(ref RFDHeaderInfo info)
        {
            contents = valuelist.GetRFDHeaderInfoList().GetEnumerator();
            return getInfoContentsNext(ref info);
        }

        /// <summary>
        /// Reads the header of rfdName from the data file and returns its first field.
        /// </summary>
        public bool getInfoContentsFirst(ref RFDHeaderInfo info, string rfdName)
        {
            if (filePath == null)
            {
                return getInfoContentsFirst(ref info);
            }
            valuelist = new RFHValueList();
            using (RFDHeaderBinaryReader reader = new RFDHeaderBinaryReader(filePath, systemName, rfdName, search))
            {
                if (!reader.Reading(valuelist))
                {
                    contents = null;
                    return false;
                }
            }
            valuelist.RFDName = rfdName;
            return getInfoContentsFirst(ref info);
        }

        public bool getInfoContentsNext(ref RFDHeaderInfo info)
        {
            if (contents != null && contents.MoveNext())
            {
                info = contents.Current;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Goes through the headers of every RFD in the data file and returns the first field
        /// named keyword, with the name of the RFD it belongs to.
        /// </summary>
        public bool getInfoListFirst(string keyword, ref string rfdName, ref RFDHeaderInfo info)
        {
            var list = new RFDHeaderInfoList();
            if (filePath != null)
            {
                using (RFDHeaderListBinaryReader reader = new RFDHeaderListBinaryReader(filePath, systemName, search))
                {
                    reader.Reading(list);
                }
            }
            else
            {
                list.Add(valuelist);
            }
            listContents = list
                .SelectMany(values => values.GetRFDHeaderInfoList()
                    .Where(item => item.str == keyword)
                    .Select(item => new KeyValuePair<string, RFDHeaderInfo>(values.RFDName, item)))
                .ToList()
                .GetEnumerator();
            return getInfoListNext(ref rfdName, ref info);
        }

        public bool getInfoListNext(ref string rfdName, ref RFDHeaderInfo info)
        {
            if (listContents != null && listContents.MoveNext())
            {
                rfdName = listContents.Current.Key;
                info = listContents.Current.Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The fields of the first #RFDHeader block in the text; none when there is no block.
        /// </summary>
        internal static RFHValueList ParseText(string text)
        {
            var list = new RFHValueList();
            int start = text.IndexOf(KWord._RFDHeader, StringComparison.Ordinal);
            if (start < 0) return list;
            int open = text.IndexOf('{', start);
            int close = open < 0 ? -1 : text.IndexOf('}', open);
            if (open < 0 || close < 0)
            {
                throw new FormatException("#RFDHeader の '{ }' が正しくありません");
            }
            foreach (string raw in SplitFields(text.Substring(open + 1, close - open - 1)))
            {
                string field = raw.Trim();
                if (field.Length == 0) continue;
                var info = new RFDHeaderInfo();
                int eq = field.IndexOf('=');
                if (eq < 0)
                {
                    info.str = field;
                    info.type = RFHValueType.rfhNone;
                }
                else
                {
                    info.str = field.Substring(0, eq).Trim();
                    string value = field.Substring(eq + 1).Trim();
                    int number;
                    if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                    {
                        info.type = RFHValueType.rfhString;
                        info.val = value.Substring(1, value.Length - 2);
                    }
                    else if (value == "true" || value == "false")
                    {
                        info.type = RFHValueType.rfhBoolean;
                        info.val = value == "true";
                    }
                    else if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                    {
                        info.type = RFHValueType.rfhInteger;
                        info.val = number;
                    }
                    else
                    {
                        throw new FormatException("#RFDHeader の値が正しくありません: " + field);
                    }
                }
                list.Put(info);
            }
            return list;
        }

        /// <summary>
        /// Splits at ';' outside quotes.
        /// </summary>
        private static IEnumerable<string> SplitFields(string body)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            foreach (char c in body)
            {
                if (c == '"') quoted = !quoted;
                if (c == ';' && !quoted)
                {
                    yield return sb.ToString();
                    sb.Clear();
                    continue;
                }
                sb.Append(c);
            }
            yield return sb.ToString();
        }
    }
}
