/*
 * Turns a 支給形態区分 value into its Japanese display label through one switch in a static method, with
 * no state kept between calls.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    /// <summary>
    /// 支給形態区分の文字列への変換を行います。
    /// </summary>
    public class PaymentSystemTypeConverter
    {
        /// <summary>
        /// 支給形態区分の文字列への変換を行います。
        /// </summary>
        /// <param name="value">支給形態区分</param>
        /// <returns>変換後の文字列</returns>
        public static string Convert(DataContract.EmployeeBasicInfoData.支給形態区分 value)
        {
            // Unknown values return an empty string, unlike EmployeeKindConverter, which throws.
            switch (value)
            {
                // Each of the first three cases returns its member name unchanged as the label.
                case DataContract.EmployeeBasicInfoData.支給形態区分.月給制:
                    return "月給制";
                case DataContract.EmployeeBasicInfoData.支給形態区分.日給月給制:
                    return "日給月給制";
                case DataContract.EmployeeBasicInfoData.支給形態区分.日給制:
                    return "日給制";
                // 時給制 is shown as 時間給制, the only case whose label differs from its member name.
                case DataContract.EmployeeBasicInfoData.支給形態区分.時給制:
                    return "時間給制";
                default:
                    return "";
            }
        }
    }
}
