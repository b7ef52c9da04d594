/*
 * Printer that groups MappingNum print models into each counted print, so the print total is the
 * model count divided by MappingNum, rounded up.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers
{
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

    using System;
    using System.Linq;

    /// <summary>
    /// 1人あたり1ページ以上に渡る印刷用クラス
    /// </summary>
    public class MultiMappingKyuyoPrinter : KyuyoPrinterBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mappingNum">マッピング人数</param>
        public MultiMappingKyuyoPrinter(int mappingNum = 1)
        {
            // Only zero is rejected, since TotalPrintCount divides by this value.
            if (mappingNum == 0)
            {
                throw new ArgumentException(@"mappingNum is zero", "mappingNum");
            }
            this.MappingNum = mappingNum;
            this.isUpdatingGridEvent = true;
        }

        public int MappingNum { get; set; }

        protected override int TotalPrintCount
        {
            get
            {
                // Needs _container to be set first, by Initialize or GetTotalPrintCount.
                var modelCount = this._container.GetPrintingModelForPrintEnum<IModelForPrint>().Count();

                // Ceiling division: 7 models with MappingNum 3 gives 2 remainder 1, so 3; 6 models
                // gives exactly 2.
                var total = modelCount / MappingNum;
                return (modelCount % MappingNum == 0) ? total : (total + 1);
            }
        }
    }
}
