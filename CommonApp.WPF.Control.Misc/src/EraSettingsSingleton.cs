using System;

namespace Obtato.CommonApp.WPF.Control.MiscCalenderCommon
{
    /// <summary>
    /// 元号の設定。番号は JapaneseCalendar と同じ（明治=1 … 令和=5）。WPF に依らない。
    /// </summary>
    public static class EraSettingsSingleton
    {
        private static readonly string[] Names = { null, "明治", "大正", "昭和", "平成", "令和" };
        private static readonly string[] ShortEnglishNames = { null, "M", "T", "S", "H", "R" };
        private static readonly DateTime[] Starts =
        {
            DateTime.MinValue,
            new DateTime(1868, 9, 8),
            new DateTime(1912, 7, 30),
            new DateTime(1926, 12, 25),
            new DateTime(1989, 1, 8),
            new DateTime(2019, 5, 1),
        };

        /// <summary>
        /// 元号の番号（新しい順）
        /// </summary>
        public static int[] Eras
        {
            get { return new[] { 5, 4, 3, 2, 1 }; }
        }

        /// <summary>
        /// 元号の英字略号（"R" など）。知らない番号は null。
        /// </summary>
        public static string GetShortEnglishName(int era)
        {
            return IsEra(era) ? ShortEnglishNames[era] : null;
        }

        internal static string GetName(int era)
        {
            return IsEra(era) ? Names[era] : null;
        }

        internal static DateTime GetStart(int era)
        {
            return Starts[era];
        }

        /// <summary>
        /// 日付の元号。明治より前は 0。
        /// </summary>
        internal static int FindEra(DateTime date)
        {
            for (int era = Starts.Length - 1; era >= 1; era--)
            {
                if (date.Date >= Starts[era]) return era;
            }
            return 0;
        }

        /// <summary>
        /// 英字略号（大小・全角を問わない）または漢字名から元号の番号。見つからなければ 0。
        /// </summary>
        internal static int FindEra(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            if (name.Length == 1 && name[0] >= 'Ａ' && name[0] <= 'ｚ') name = ((char)(name[0] - 'Ａ' + 'A')).ToString();
            for (int era = 1; era < Names.Length; era++)
            {
                if (string.Equals(name, ShortEnglishNames[era], StringComparison.OrdinalIgnoreCase) || name == Names[era] || name == Names[era].Substring(0, 1))
                {
                    return era;
                }
            }
            return 0;
        }

        private static bool IsEra(int era)
        {
            return era >= 1 && era < Names.Length;
        }
    }
}
