/*
 * One row of the monthly breakdown grid, copied from a monthly breakdown record. The total rows
 * derive from this class and fill the same values through the protected setters.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuModel : NullModelForPrint {

        /// <summary>
        /// IsGoukei marks the grand total row and IsSummary marks the subtotal and total rows; the
        /// style selectors choose cell styles from this pair.
        /// </summary>
        public bool IsGoukei { get; set; }

        public bool IsSummary { get; set; }

        public string 名称 { get; protected set; }
        public decimal? 人員 { get; protected set; }
        public decimal? 支払金額 { get; protected set; }
        public decimal? 源泉徴収税額 { get; protected set; }
        public decimal? 不足税額人数 { get; protected set; }
        public decimal? 不足税額 { get; protected set; }
        public decimal? 超過税額人数 { get; protected set; }
        public decimal? 超過税額 { get; protected set; }
        public decimal? 差引税額 { get; protected set; }

        public HouteiTsukibetsuModel() { }

        public HouteiTsukibetsuModel(法定調書合計表内訳_月別Type.月別内訳 uchiwake) {

            // A null record leaves every value null, which shows as a blank row.
            if (uchiwake != null) {

                名称 = uchiwake.支給月名称;
                人員 = uchiwake.人員;
                支払金額 = uchiwake.支払金額;
                源泉徴収税額 = uchiwake.源泉徴収税額;

                不足税額人数 = uchiwake.不足人数;
                不足税額 = uchiwake.不足税額;

                超過税額人数 = uchiwake.超過人数;
                超過税額 = uchiwake.超過税額;

                差引税額 = uchiwake.差引税額;
            }
        }
    }
}
