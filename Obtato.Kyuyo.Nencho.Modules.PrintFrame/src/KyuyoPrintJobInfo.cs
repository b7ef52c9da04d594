/*
 * Holds the settings for one print job: the most pages it may hold, the sequence numbers it uses,
 * and the list of records to print in that job.
 */
using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame
{
    public class KyuyoPrintJobInfo : IPrintJobInfo
    {
        /// <summary>
        /// 明細書の’ページ数’の最大
        /// </summary>
        public int PageMaxCountInJob { get; set; }
        /// <summary>
        /// 明細’書順列番号’で使用する値
        /// </summary>
        public IEnumerable<int> PrintRange { get; set; }
        /// <summary>
        /// 明細書の1Jobあたりの印刷対象の’帳票リスト’
        /// </summary>
        public IEnumerable<IEmployeeModelForPrint> EmployeeModelForPrintEnum { get; set; }
    }
}
