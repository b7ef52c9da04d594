using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintFileDialog
{
    /// <summary>
    /// Chooses the file dialog used when a report is printed to a file (PDF or XPS).
    /// </summary>
    public static class PrintFileDialogFactory
    {
        /// <summary>
        /// A report whose printer separates jobs gets a file per job (per employee or per page);
        /// any other report one file per print run.
        /// </summary>
        /// <param name="container">The container holding the report's printer and the print view model.</param>
        /// <param name="chohyoName">The report name, such as "源泉徴収票#".</param>
        /// <param name="pageCounter">The print view's count of the sheets to print.</param>
        public static PrintFileDialogBase Generate(IUnityContainer container, string chohyoName, IPrintPageCounter pageCounter)
        {
            var model = container.GetPrintViewModel();
            var printer = container.Resolve<KyuyoPrinterBase>(chohyoName);
            if (!printer.DoJobSeparation)
            {
                return new PrintSingleFileDialog(chohyoName, model);
            }
            return new PrintSeparateFileDialog(chohyoName, model, printer is EmployeeKyuyoPrinter, pageCounter);
        }
    }
}
