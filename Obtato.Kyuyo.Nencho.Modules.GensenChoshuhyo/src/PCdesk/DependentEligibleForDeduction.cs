/*
 * Holds the string codes for a dependent's deduction category, a label text, the local CSV row
 * count, and a lookup from column numbers to array positions used when setting check items on
 * deductible dependents.
 */
using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk
{
    /// <summary>
    /// Category codes run from "00" for not set to "04" for remittance, with "99" for an invalid
    /// value. The keys of Subscript are the integer values of the four 控除対象扶養親族_N_区分 members of
    /// PCdeskConstant.CsvContentNumber, and they map to positions 0 to 3 in the order 1 to 4.
    /// Looking up any other column number with the indexer throws KeyNotFoundException.
    /// </summary>
    public static class DependentEligibleForDeduction
    {
        /// <summary>
        /// 不正値
        /// </summary>
        public const string Invalid = "99";

        /// <summary>
        /// 送金
        /// </summary>
        public const string Remittance = "04";

        /// <summary>
        /// 障害者扶養
        /// </summary>
        public const string DisabledPerson = "03";

        /// <summary>
        /// 留学親族
        /// </summary>
        public const string StudyAbroad = "02";

        /// <summary>
        /// 30歳未満又は70歳以上
        /// </summary>
        public const string Under30Or70OrOver = "01";

        /// <summary>
        /// 未設定
        /// </summary>
        public const string NotSet = "00";

        /// <summary>
        /// 非居住印字区分
        /// </summary>
        public const string CheckPoints = "非居住印字区分";

        /// <summary>
        /// ローカルCSVの行数設定
        /// </summary>
        public const int LocalCsvContentsNumber = 86;

        /// <summary>
        /// 扶養親族にチェック項目をセットするときの、配列の添字
        /// </summary>
        public static readonly Dictionary<int, int> Subscript = new Dictionary<int, int>()
            {
                { (int)PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_区分,0 },
                { (int)PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_区分,1 },
                { (int)PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_区分,2 },
                { (int)PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_区分,3 },
            };

    }
}
