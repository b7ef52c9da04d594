/*
 * Maps an employment status to display text, turning the underscore member names into labels in
 * parentheses, so 休職_給与有り becomes "休職(給与あり)". 在職 keeps its name, and an unlisted value yields an
 * empty string.
 */
using System;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;


namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    /// <summary>
    /// 就業状況を文言(string)に変換するコンバータ
    /// </summary>
    public class WorkingStatusConverter
    {
        /// <summary>
        /// コンバートする
        /// </summary>
        /// <param name="value">就業状況(DataContract.EmployeeBasicInfoData.就業状況区分)</param>
        /// <returns>文言(string)</returns>
        public static string Convert(EmployeeBasicInfoData.就業状況区分 value)
        {
            switch (value)
            {
                case EmployeeBasicInfoData.就業状況区分.休職_給与有り:
                    return "休職(給与あり)";

                case EmployeeBasicInfoData.就業状況区分.休職_給与無し:
                    return "休職(給与なし)";

                case EmployeeBasicInfoData.就業状況区分.退職_普通:
                    return "退職(普通)";

                case EmployeeBasicInfoData.就業状況区分.退職_死亡:
                    return "退職(死亡)";

                case EmployeeBasicInfoData.就業状況区分.在職:
                    return "在職";

                default:
                    break;
            }
            // An unknown status gives an empty string instead of an exception, so callers see it
            // as a blank label.
            return "";
        }
    }
}
