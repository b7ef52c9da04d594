/*
 * Print file dialog that writes each output to one fixed path. The path is the dialog's chosen
 * directory, then a dated subfolder named after the form, then the chosen file name. In test mode
 * the test suffix is added to the file name. Both the path and the existing-file check use the
 * same helper, so they always agree.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintFileDialog
{
    /// <summary>
    /// pdf, excelに出力するファイルパスを1つに制限するメソッドをオーバライドするPrintFileDialog
    /// </summary>
    [ComVisible(false)]
    public class PrintSingleFileDialog : KyuyoPrintFileDialogBase
    {
        public PrintSingleFileDialog(string chohyoName, PrintViewModel model) : base(chohyoName, model) { }

        /// <summary>
        /// The extension parameter is ignored; the extension comes from dialogSpecifiedName itself.
        /// </summary>
        private string GetFilePath(string dialogSpecifiedName, string extension)
        {
            var directryName = Path.GetDirectoryName(dialogSpecifiedName);
            var dialogFileName = Path.GetFileNameWithoutExtension(dialogSpecifiedName);
            var ext = Path.GetExtension(dialogSpecifiedName);
            var outputDirName = Path.Combine(directryName, GetFileOutputDirectoryName(this.ChohyoName));

            // Creates the dated subfolder if it is missing. This also happens when only checking
            // whether a file exists, and it does nothing if the folder is already there.
            Directory.CreateDirectory(outputDirName);

            if (this.PrintViewModel.IsTestMode)
            {
                // The suffix goes before the extension, so report.pdf becomes report_テスト印刷.pdf.
                dialogFileName += testPrintFileNameSuffix;
            }

            return Path.Combine(outputDirName, dialogFileName + ext);
        }

        protected override string GenerateFilePath(string dialogSpecifiedName, string extension, int printCount, IPrintJobInfo jobInfo, OutputDocument document)
        {
            // printCount, jobInfo and document are ignored, so every call for the same dialog name
            // yields the same single path.
            return this.GetFilePath(dialogSpecifiedName, extension);
        }

        protected override IEnumerable<string> GetAlreadyExistsFileNames(string dialogSpecifiedName, string extension, IPrintJobInfo jobInfo)
        {
            string interestingFilePath = this.GetFilePath(dialogSpecifiedName, extension);
            // Lists only the one computed path, and only when a file is already there, so the
            // caller can treat it as an existing file.
            if (File.Exists(interestingFilePath))
            {
                return new List<string>() { interestingFilePath };
            }
            return new List<string>();
        }
    }//end of class
}//end of namespace
