namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintFileDialog
{
    using System.IO;
    using System.Linq;
    using Obtato.CommonApp.Print.OutputDevice;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

    /// <summary>
    /// 帳票をジョブ毎のファイルで出力するための、PrintFileDialog実装クラスです。
    /// Each print job (one sheet when the form separates jobs) is written to its own file, named
    /// after the file chosen in the dialog and followed by the employee's code and name when each
    /// sheet holds one employee, or else by the page number.
    /// </summary>
    public class PrintSeparateFileDialog : KyuyoPrintFileDialogBase
    {
        private readonly bool _namesEmployees;
        private readonly IPrintPageCounter _pageCounter;

        /// <param name="chohyoName">The report name.</param>
        /// <param name="model">The print view model.</param>
        /// <param name="namesEmployees">Whether the report prints employees (EmployeeKyuyoPrinter).</param>
        /// <param name="pageCounter">The print view's count of the sheets to print.</param>
        public PrintSeparateFileDialog(string chohyoName, PrintViewModel model, bool namesEmployees, IPrintPageCounter pageCounter)
            : base(chohyoName, model)
        {
            _namesEmployees = namesEmployees;
            _pageCounter = pageCounter;
        }

        /// <summary>
        /// The file of the printCount-th job (from 1), in the report's folder of the day. A test
        /// print is one job and takes the test suffix instead.
        /// </summary>
        protected override string GenerateFilePath(string dialogSpecifiedName, string extension, int printCount, IPrintJobInfo jobInfo, OutputDocument document)
        {
            string dirPath = Path.Combine(Path.GetDirectoryName(dialogSpecifiedName), GetFileOutputDirectoryName(ChohyoName));
            Directory.CreateDirectory(dirPath);

            string suffix = PrintViewModel.IsTestMode
                ? testPrintFileNameSuffix
                : "_" + GetJobName(printCount, jobInfo as KyuyoPrintJobInfo);
            return Path.Combine(dirPath, Path.GetFileNameWithoutExtension(dialogSpecifiedName) + suffix + Path.GetExtension(dialogSpecifiedName));
        }

        /// <summary>
        /// 「従業員コード_氏名」 when there are as many sheets as employees printed, else the page
        /// number. The characters a file name cannot hold become "-".
        /// </summary>
        private string GetJobName(int printCount, KyuyoPrintJobInfo jobInfo)
        {
            if (_namesEmployees && jobInfo != null && jobInfo.EmployeeModelForPrintEnum != null)
            {
                var employees = jobInfo.EmployeeModelForPrintEnum.ToList();
                if (printCount <= employees.Count && employees.Count == _pageCounter.GetNumberToPrint())
                {
                    var employee = employees[printCount - 1];
                    string name = employee.Code + "_" + employee.Name;
                    return string.Concat(name.Select(c => "\\/:*?\"<>|".IndexOf(c) < 0 ? c.ToString() : "-"));
                }
            }
            return printCount.ToString();
        }
    }
}
