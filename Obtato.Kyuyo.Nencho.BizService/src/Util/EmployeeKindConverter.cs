/*
 * Turns each employee category enum value into the Japanese label shown to users, and throws for
 * any value it does not list.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    /// <summary>
    /// 従業員区分の文字列への変換を行います。
    /// </summary>
    public class EmployeeKindConverter
    {
        /// <summary>
        /// 従業員区分の文字列への変換を行います。
        /// </summary>
        /// <param name="type">従業員区分</param>
        /// <returns>変換後の文字列</returns>
        public static string Convert(DataContract.EmployeeBasicInfoData.従業員区分Type type)
        {
            // Each label is the member name with its underscore part put in parentheses. For
            // example, 従業員兼務役員_販管部門 becomes "従業員兼務役員(販管部門)", while 役員 has no suffix.
            switch (type)
            {
                case DataContract.EmployeeBasicInfoData.従業員区分Type.役員:
                    return "役員";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_販管部門:
                    return "従業員兼務役員(販管部門)";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_製造部門:
                    return "従業員兼務役員(製造部門)";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.従業員_販管部門:
                    return "従業員(販管部門)";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.従業員_製造直接部門:
                    return "従業員(製造直接部門)";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.従業員_製造間接部門:
                    return "従業員(製造間接部門)";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.家族従業員_事業所得:
                    return "家族従業員(事業所得)";
                case DataContract.EmployeeBasicInfoData.従業員区分Type.家族従業員_兼業不動産:
                    return "家族従業員(兼業不動産)";
                // Any value outside the eight cases, such as an integer cast to the enum, throws a
                // plain Exception instead of returning a fallback label. A new enum member
                // therefore needs a case here.
                default:
                    throw new Exception("定義されていない従業員区分");
            }
        }
    }
}
