/*
 * Formats a date for display, either in the Japanese era calendar or as a Gregorian date, as
 * chosen by the date display kind. Two optional flags switch the era name to its dotted alphabetic
 * form and the 年月日 separators to slashes.
 */
using System;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    public class CommonBizLogic
    {
        public static string 日付を文字列で表現する( DateTime dateTime, SalaryPaymentRule.日付の表示形式区分 culture, Boolean Is年号をアルファベットで表現する = false, Boolean Is年月日をスラッシュで表現する = false )
        {
            switch ( culture )
            {
                case SalaryPaymentRule.日付の表示形式区分.和暦:
                    JapaneseCalendarBindHelper jpCal = new JapaneseCalendarBindHelper( dateTime );
                    // The dotted alphabetic era text replaces the era name only when that flag is
                    // set.
                    string strGengo = (Is年号をアルファベットで表現する) ? jpCal.Get年号Alphabetドット付き() : jpCal.Get年号();
                    if ( Is年月日をスラッシュで表現する )
                    {
                        // Year, month and day are each zero-padded to two digits after the era
                        // text; era year 5, month 4, day 1 gives the era text followed by
                        // 05/04/01, or 05年04月01日 on the other path.
                        return strGengo + string.Format( "{0:00}", jpCal.年 ) + "/" + string.Format( "{0:00}", jpCal.月 ) + "/" + string.Format( "{0:00}", jpCal.日 );
                    }
                    else
                    {
                        return strGengo + string.Format( "{0:00}", jpCal.年 ) + "年" + string.Format( "{0:00}", jpCal.月 ) + "月" + string.Format( "{0:00}", jpCal.日 ) + "日";
                    }
                case SalaryPaymentRule.日付の表示形式区分.西暦:
                // Any kind other than the Japanese-era one falls through to Gregorian output, with
                // a four-digit year and two-digit month and day; InvariantCulture keeps the
                // Gregorian calendar whatever the current culture is.
                default:
                    if ( Is年月日をスラッシュで表現する )
                    {
                        return dateTime.ToString( "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture );
                    }
                    else
                    {
                        return dateTime.ToString( "yyyy年MM月dd日", System.Globalization.CultureInfo.InvariantCulture );
                    }
            }
        }
    }
}
