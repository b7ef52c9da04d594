/*
 * Gathers stateless helpers that several screens call to turn business values into display text.
 * These cover birth-date parts, dates, years, era names, amounts split into thousands groups,
 * postal codes and status or insurance types. Date formatting goes through
 * JapaneseCalendarBindHelper when the 和暦 display style is chosen, and through the invariant
 * culture otherwise. Empty dates are detected through the sentinel that ShinkokushoModelBase
 * defines.
 */
using System;
using System.Linq;
using System.Globalization;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 複数の画面から利用する処理を定義する静的クラスです。
    /// </summary>
    public class CommonBizLogic
    {
        /// <summary>
        /// デフォルト値で委譲（使用しない）
        /// </summary>
        /// <param name="金額リスト"></param>
        /// <returns></returns>
        public static decimal 合計(params decimal[] 金額リスト)
        {
            // LINQ Sum returns 0 when no amounts are passed.
            return 金額リスト.Sum();
        }

        /// <summary>
        /// デフォルト値で委譲（使用しない）
        /// 基本的に入力値の最小値を返却する
        /// </summary>
        /// <param name="金額リスト"></param>
        /// <returns></returns>
        public static decimal 最小値(params decimal[] 金額リスト)
        {
            // LINQ Min throws InvalidOperationException when no amounts are passed; the same holds
            // for 最大値.
            return 金額リスト.Min();
        }

        /// <summary>
        /// デフォルト値で委譲（使用しない）
        /// 基本的に入力値の最大値を返却する
        /// </summary>
        /// <param name="金額リスト"></param>
        /// <returns></returns>
        public static decimal 最大値(params decimal[] 金額リスト)
        {
            return 金額リスト.Max();
        }

        /// <summary>
        /// 郵便番号を分割します。
        /// </summary>
        /// <param name="郵便番号"></param>
        /// <returns></returns>
        public static string[] 郵便番号分割(string 郵便番号)
        {
            // Hyphens are removed first, so "123-4567" and "1234567" both give ["123", "4567"].
            string stValue = 郵便番号.Replace("-", "");
            int count = stValue.Length;
            // Shorter input is cut rather than rejected: "12" gives ["12", ""], and "123" gives
            // ["123", ""] because the lower part needs at least four characters. Characters beyond
            // the seventh are dropped.
            string 上３桁 = stValue.Substring(0, count >= 3 ? 3 : count);
            string 下４桁 = count >= 4 ? stValue.Substring(3, count - 3 >= 4 ? 4 : count - 3) : "";

            return new string[] { 上３桁, 下４桁 };
        }

        /// <summary>
        /// 入力された従業員生年月日から生年月日の年を取得します。
        /// </summary>
        /// <returns></returns>
        public static Nullable<int> 生年月日の年の取得(DateTime birthDay)
        {
            // The empty-date sentinel yields null instead of an era year.
            if (IsNullDate(birthDay))
            {
                return null;
            }
            // This is the year within the Japanese era, e.g. 2020-06-01 gives 2.
            return new JapaneseCalendarBindHelper(birthDay).年;
        }

        /// <summary>
        /// 入力された従業員生年月日から生年月日の月を取得します。
        /// </summary>
        /// <returns></returns>
        public static Nullable<int> 生年月日の月の取得(DateTime birthDay)
        {
            if (IsNullDate(birthDay))
            {
                return null;
            }
            return new JapaneseCalendarBindHelper(birthDay).月;
        }

        /// <summary>
        /// 入力された従業員生年月日から生年月日の日を取得します。
        /// </summary>
        /// <returns></returns>
        public static Nullable<int> 生年月日の日の取得(DateTime birthDay)
        {
            if (IsNullDate(birthDay))
            {
                return null;
            }
            return new JapaneseCalendarBindHelper(birthDay).日;
        }

        public static bool IsNullDate(DateTime? dateTime)
        {
            // A missing value and the sentinel date are both treated as empty.
            return dateTime == null ? true : ShinkokushoModelBase.IsNullDate((DateTime)dateTime);
        }

        public static DateTime GetNullDate()
        {
            return ShinkokushoModelBase.NullDate;
        }

        /// <summary>
        /// 指定した小数点以下の桁数に従い指定値小数切捨て処理を行います。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static decimal DecimalIntegerTruncation(decimal target, int integerPoint)
        {
            // Truncates the lower integerPoint integer digits rather than decimal places. For
            // example, 12345 with 3 becomes 12.345, floors to 12 and returns 12000.
            decimal decimal10 = 10;
            decimal roundNum = System.Decimal.One;

            for (int i = 0; i < integerPoint; i++)
            {
                roundNum *= decimal10;
            }

            target /= roundNum;
            // Math.Floor rounds toward negative infinity, so −12345 with 3 gives −13000. An
            // integerPoint of 0 or less only floors to a whole number.
            target = Math.Floor(target);
            target *= roundNum;
            return target;
        }

        /// <summary>
        /// 小数点以下４捨５入した値を戻します。
        /// </summary>
        public static int 小数点以下四捨五入(decimal d)
        {
            // Halves go away from zero, so 2.5 gives 3 and −2.5 gives −3. A result outside the int
            // range makes the cast throw OverflowException.
            return (int)Decimal.Round(d, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 各年末調整書のステータスを処理状態の文章に変換します。
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string 処理状態を文字列で表現する(EmployeeNenchoStatusData.ShinkokushoStatus status)
        {
            switch (status)
            {
                case EmployeeNenchoStatusData.ShinkokushoStatus.未処理:
                    return "未済";
                case EmployeeNenchoStatusData.ShinkokushoStatus.途中:
                    return "途中";
                case EmployeeNenchoStatusData.ShinkokushoStatus.完了:
                    return "完了";
                case EmployeeNenchoStatusData.ShinkokushoStatus.不要:
                    return "不要";
            }
            // Any status value not listed above is shown as NA.
            return "NA";
        }

        /// <summary>
        /// 一般生命保険料区分を文字列で表現する
        /// </summary>
        public static string 一般生命保険料区分を文字列で表現する(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 type)
        {
            switch (type)
            {
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New:
                    return "新";
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old:
                    return "旧";
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.None:
                    // None maps to an empty cell, and unlisted values fall through to NA.
                    return "";
            }
            return "NA";
        }

        /// <summary>
        /// 個人年金保険料区分を文字列で表現する
        /// </summary>
        public static string 個人年金保険料区分を文字列で表現する(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 type)
        {
            switch (type)
            {
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New:
                    return "新";
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old:
                    return "旧";
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.None:
                    return "";
            }
            return "NA";
        }

        /// <summary>
        /// 地震保険料区分を文字列で表現する
        /// </summary>
        public static string 地震保険料区分を文字列で表現する(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType type)
        {
            switch (type)
            {
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.None:
                    return "";
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New:
                    // The New kind is labelled as earthquake insurance, and Old as the old
                    // long-term kind.
                    return "地震";
                case HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old:
                    return "旧長期";
            }
            return "NA";
        }

        /// <summary>
        /// 日付を文字列で表現する
        /// </summary>
        /// <param name="culture"></param>
        /// <param name="dateTime"></param>
        /// <param name="isYearConvertToAlphabet"></param>
        /// <param name="isShowSlash"></param>
        public static string 日付を文字列で表現する(DateTime dateTime, CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分 culture, bool Is年号をアルファベットで表現する = false, bool Is年月日をスラッシュで表現する = false)
        {
            switch (culture)
            {
                case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦:
                    JapaneseCalendarBindHelper JapaneseCalendarBindHelper = new JapaneseCalendarBindHelper(dateTime);
                    // The era is either its name through the gg format or its letter with a dot,
                    // such as R.
                    string year = (Is年号をアルファベットで表現する ? JapaneseCalendarBindHelper.Get年号Alphabetドット付き() : JapaneseCalendarBindHelper.Get年号());
                    if (Is年月日をスラッシュで表現する)
                    {
                        // Year, month and day are zero-padded to two digits. With the letter
                        // option, 2020-06-01 gives R.02/06/01 here, and 令和02年06月01日 without either
                        // option.
                        return year + string.Format("{0:00}", JapaneseCalendarBindHelper.年) + @"/" + string.Format("{0:00}", JapaneseCalendarBindHelper.月) + @"/" + string.Format("{0:00}", JapaneseCalendarBindHelper.日);
                    }
                    else
                    {
                        return year + string.Format("{0:00}", JapaneseCalendarBindHelper.年) + @"年" + string.Format("{0:00}", JapaneseCalendarBindHelper.月) + @"月" + string.Format("{0:00}", JapaneseCalendarBindHelper.日) + @"日";
                    }
                case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦:
                // Any unlisted style falls back to the Western format. The invariant culture keeps
                // the Gregorian calendar and ASCII digits.
                default:
                    if (Is年月日をスラッシュで表現する)
                    {
                        return dateTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return dateTime.ToString("yyyy年MM月dd日", CultureInfo.InvariantCulture);
                    }
            }
        }

        /// <summary>
        /// 年を文字列で表現する
        /// </summary>
        /// <param name="culture"></param>
        /// <param name="dateTime"></param>
        public static string 年を文字列で表現する(DateTime dateTime, CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分 culture)
        {
            switch (culture)
            {
                case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦:
                    JapaneseCalendarBindHelper JapaneseCalendarBindHelper = new JapaneseCalendarBindHelper(dateTime);
                    // Always uses the era letter, e.g. 2020 gives R.02.
                    return JapaneseCalendarBindHelper.Get年号Alphabetドット付き() + JapaneseCalendarBindHelper.年.ToString("00");
                case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦:
                default:
                    return dateTime.ToString("yyyy", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 年ベースで算出した和暦をフォーマット処理にかけて、出力形式の文字列を戻します。
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static String ConvertJapaneseCalendar(long year)
        {
            // December 31 is used so the era is the one in effect at year end. For example, 2019
            // is shown under Reiwa, not Heisei.
            return new JapaneseCalendarBindHelper(new DateTime((int)year, 12, 31)).Get和暦FullString("ggy");
        }

        /// <summary>
        /// 引数の日付の和暦の年号を返します。
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static String ConvertJapaneseCalendarString(DateTime date)
        {
            // The gg format yields only the era name, without the year.
            return new JapaneseCalendarBindHelper(date).Get和暦FullString("gg");
        }

        /// <summary>
        /// 金額を指定の桁数にパディングした値で戻します
        /// </summary>
        public static string[] 金額を3ケタ毎の文字列で表現する(decimal amount, int count)
        {
            string[] strAmount = new string[count];

            // The #,0 pattern rounds away the fraction and groups by thousands, e.g. 1234567
            // splits into ["1", "234", "567"]. A minus sign stays in the first group.
            string[] splitStr = string.Format(
                CultureInfo.InvariantCulture,
                "{0:#,0}",
                amount).Split(',');

            // With fewer groups than slots, the groups are right-aligned and the leading slots are
            // empty, e.g. count 4 gives ["", "1", "234", "567"].
            if (splitStr.Count() < count)
            {
                for (var i = 0; i < count; i++)
                {
                    if (i < (count - splitStr.Count()))
                    {
                        strAmount[i] = "";
                    }
                    else
                    {
                        strAmount[i] = splitStr[i - (count - splitStr.Count())];
                    }
                }
            }
            else if (splitStr.Count() > count)
            {
                for (var i = 0; i < count; i++)
                {
                    if (i == 0)
                    {
                        // With more groups than slots, the surplus leading groups are joined into
                        // the first slot, e.g. count 2 gives ["1234", "567"]. The slot starts as
                        // null, and string concatenation treats null as empty.
                        for (var j = 0; j <= (splitStr.Count() - count); j++)
                        {
                            strAmount[0] += splitStr[j];
                        }
                    }
                    else
                    {
                        strAmount[i] = splitStr[i + (splitStr.Count() - count)];
                    }
                }
            }
            else
            {
                for (var i = 0; i < count; i++)
                {
                    strAmount[i] = splitStr[i];
                }
            }
            return strAmount;
        }

        public static bool IsHaigushaFromRelation(string relation)
        {
            // The relation must match one of these three labels exactly; a null relation throws
            // NullReferenceException.
            return relation.Equals("配偶者") || relation.Equals("夫") || relation.Equals("妻");
        }
    }
}
