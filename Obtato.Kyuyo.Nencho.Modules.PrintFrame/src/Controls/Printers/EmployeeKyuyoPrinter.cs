/*
 * Gives the total print count for employee printing: the number of employee print models, halved
 * and rounded up for three forms that print two employees per sheet.
 */
using System;
using System.Linq;
using Microsoft.Practices.Unity;

using Obtato.CommonApp.Print.Window;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;


namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers
{
    public class EmployeeKyuyoPrinter : KyuyoPrinterBase
    {
        protected override int TotalPrintCount
        {
            get
            {
                // The model sequence is counted on every read.
                int cnt = _container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Count();
                if (_chohyoName.Equals("A4単票_普通紙給与所得の源泉徴収票_モノクロ(受給者交付用)") || _chohyoName.Equals("A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ(1枚に2人分を印刷)")||_chohyoName.Equals("ページ_弥生給与支払報告書(個人別明細書:1枚に2人分を印刷)"))
                {
                    // Example: 5 employees give 5 / 2 + 1 = 3 sheets; 4 employees give 2.
                    if (cnt % 2 == 0)
                    {
                        cnt /= 2;
                    }
                    else
                    {
                        cnt = (cnt / 2) + 1;
                    }

                }
                return cnt;
            }
        }

        public EmployeeKyuyoPrinter()
        {
            this.isUpdatingGridEvent = true;
        }
    }
}
