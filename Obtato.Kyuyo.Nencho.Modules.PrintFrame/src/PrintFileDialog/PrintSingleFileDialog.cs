/*
 * Writes a report to a single file placed in a report-named subdirectory under the folder chosen
 * in the dialog. GenerateFilePath and GetAlreadyExistsFileNames build the path through the same
 * helper, so the existence check looks at exactly the file that would be written. The helper
 * creates that subdirectory as a side effect, even when it is only called to check for an existing
 * file.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintFileDialog
{
    using System.Collections.Generic;
    using System.IO;
    using Obtato.CommonApp.Print.OutputDevice;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

    /// <summary>
    /// 帳票を単一ファイルで出力するための、PrintFileDialog実装クラスです。
    /// </summary>
    public class PrintSingleFileDialog : KyuyoPrintFileDialogBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintSingleFileDialog" /> class.
        /// </summary>
        /// <param name="chohyoName">The chohyo name.</param>
        /// <param name="model"></param>
        public PrintSingleFileDialog(string chohyoName, PrintViewModel model)
            : base(chohyoName, model)
        {
        }

        #region Generate File Path

        /// <summary>
        /// ファイルパスを取得します
        /// </summary>
        /// <param name="dialogSpecifiedName">The dialog specified name.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>生成したファイル名を返します。</returns>
        private string GetFilePath(string dialogSpecifiedName, string extension)
        {
            // Example: "C:\out\report.pdf" gives folder "C:\out", name "report" and extension
            // ".pdf", and the result is "C:\out\<subdirectory>\report.pdf". For a root path,
            // GetDirectoryName returns null and Path.Combine throws ArgumentNullException.
            string folderOnly = System.IO.Path.GetDirectoryName(dialogSpecifiedName);
            string fileName = Path.GetFileNameWithoutExtension(dialogSpecifiedName);
            string ext = Path.GetExtension(dialogSpecifiedName);

            string dirPath = Path.Combine(folderOnly, GetFileOutputDirectoryName(ChohyoName));
            // CreateDirectory does nothing if the directory already exists.
            Directory.CreateDirectory(dirPath);

            // In test mode the suffix goes between the name and the extension, so test output
            // never overwrites a normal file of the same name.
            if (PrintViewModel.IsTestMode)
            {
                fileName = fileName + testPrintFileNameSuffix;
            }

            return Path.Combine(dirPath, fileName + ext);
        }

        #endregion

        #region override

        /// <summary>
        /// ファイル名を生成します。
        /// </summary>
        /// <param name="dialogSpecifiedName"></param>
        /// <param name="extension"></param>
        /// <param name="printCount">The print count.</param>
        /// <param name="jobInfo">The job info.</param>
        /// <param name="document">The document.</param>
        protected override string GenerateFilePath(string dialogSpecifiedName, string extension, int printCount, IPrintJobInfo jobInfo, OutputDocument document)
        {
            // The path does not depend on the print count, job or document, so every call for the
            // same dialog name targets the same single file.
            return GetFilePath(dialogSpecifiedName, extension);
        }

        /// <summary>
        /// Returns either an empty list or a list holding the one target path, if that file already
        /// exists.
        /// </summary>
        protected override IEnumerable<string> GetAlreadyExistsFileNames(string dialogSpecifiedName, string extension, IPrintJobInfo jobInfo)
        {
            var list = new List<string>();

            string fileName = GetFilePath(dialogSpecifiedName, extension);
            if (File.Exists(fileName))
            {
                list.Add(fileName);
            }
            return list;
        }

        #endregion
    }
}
