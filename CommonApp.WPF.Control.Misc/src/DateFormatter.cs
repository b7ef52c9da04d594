using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Obtato.CommonApp.WPF.Control.MiscCalenderCommon;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 日付の表示・入力の規則（DateBox、DateBlock が使う）。WPF に依らない。
    /// </summary>
    public static class DateFormatter
    {
        private static readonly Regex SeparatedPattern = new Regex(@"^(?<era>[A-Za-z]|明治|大正|昭和|平成|令和|[明大昭平令])?(?<y>\d{1,4})[/.\-年](?<m>\d{1,2})[/.\-月](?<d>\d{1,2})日?$");
        private static readonly Regex DigitsPattern = new Regex(@"^(?<era>[A-Za-z])?(?<digits>\d{6}|\d{8})$");

        /// <summary>
        /// 日付を format の形にする。null は空文字。bShort が true なら入力中の短い形（0 詰めなし）。
        /// 和暦で表せない日付（明治より前）は西暦で示す。
        /// </summary>
        public static string DateFormat(DateTime? date, DEF format, bool bShort)
        {
            if (!date.HasValue)
            {
                return string.Empty;
            }
            DateTime d = date.Value;
            int year;
            char? gengo;
            if (format == DEF.西暦 || !GetWareki(d, out year, out gengo))
            {
                return d.ToString(bShort ? "yyyy/M/d" : "yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            if (bShort)
            {
                return string.Format("{0}{1}.{2}.{3}", gengo, year, d.Month, d.Day);
            }
            if (format == DEF.和暦日付8桁表示Symbol)
            {
                return string.Format("{0}{1:00}.{2:00}.{3:00}", gengo, year, d.Month, d.Day);
            }
            return string.Format("{0}{1:00}年{2:00}月{3:00}日", EraSettingsSingleton.GetName(EraSettingsSingleton.FindEra(d)), year, d.Month, d.Day);
        }

        /// <summary>
        /// 和暦の年と元号の英字略号（令和5年なら 5 と 'R'）。明治より前は false。
        /// </summary>
        public static bool GetWareki(DateTime date, out int year, out char? gengo)
        {
            int era = EraSettingsSingleton.FindEra(date);
            if (era == 0)
            {
                year = 0;
                gengo = null;
                return false;
            }
            year = date.Year - EraSettingsSingleton.GetStart(era).Year + 1;
            gengo = EraSettingsSingleton.GetShortEnglishName(era)[0];
            return true;
        }

        /// <summary>
        /// 入力された日付を読む。"2023/4/1"、"20230401"、"R5.4.1"、"R050401"、"令和5年4月1日"、
        /// 元号のない "5.4.1"（今の元号）を受け付ける。全角も可。空は null。
        /// </summary>
        internal static bool TryParse(string text, out DateTime? date)
        {
            date = null;
            string s = ToHalfWidth(text).Trim();
            if (s.Length == 0)
            {
                return true;
            }

            string eraName;
            int y, m, d;
            Match match = SeparatedPattern.Match(s);
            if (match.Success)
            {
                eraName = match.Groups["era"].Value;
                y = int.Parse(match.Groups["y"].Value, CultureInfo.InvariantCulture);
                m = int.Parse(match.Groups["m"].Value, CultureInfo.InvariantCulture);
                d = int.Parse(match.Groups["d"].Value, CultureInfo.InvariantCulture);
                if (eraName.Length == 0 && match.Groups["y"].Value.Length > 2)
                {
                    return TryMake(y, m, d, out date);
                }
            }
            else
            {
                match = DigitsPattern.Match(s);
                if (!match.Success) return false;
                eraName = match.Groups["era"].Value;
                string digits = match.Groups["digits"].Value;
                if (digits.Length == 8)
                {
                    if (eraName.Length > 0) return false;
                    return TryMake(int.Parse(digits.Substring(0, 4)), int.Parse(digits.Substring(4, 2)), int.Parse(digits.Substring(6, 2)), out date);
                }
                y = int.Parse(digits.Substring(0, 2));
                m = int.Parse(digits.Substring(2, 2));
                d = int.Parse(digits.Substring(4, 2));
            }

            int era = eraName.Length == 0 ? EraSettingsSingleton.Eras[0] : EraSettingsSingleton.FindEra(eraName);
            if (era == 0 || y < 1)
            {
                return false;
            }
            return TryMake(EraSettingsSingleton.GetStart(era).Year + y - 1, m, d, out date);
        }

        private static bool TryMake(int y, int m, int d, out DateTime? date)
        {
            date = null;
            if (y < 1 || y > 9999 || m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(y, m))
            {
                return false;
            }
            date = new DateTime(y, m, d);
            return true;
        }

        private static string ToHalfWidth(string text)
        {
            var chars = (text ?? string.Empty).ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= '！' && chars[i] <= '～') chars[i] = (char)(chars[i] - '！' + '!');
            }
            return new string(chars);
        }
    }
}
