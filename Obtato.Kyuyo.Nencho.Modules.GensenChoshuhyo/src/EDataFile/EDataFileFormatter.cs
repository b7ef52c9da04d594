/*
 * Template for writing the data file: Format runs the filter, extract and output steps in order.
 * Subclasses supply the folder, the encoding and each step, and separate values with commas and
 * lines with CRLF.
 */
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
    public abstract class EDataFileFormatter
    {
        #region Constants
        /// <summary>
        /// Ten and thirteen spaces, the fixed widths of field02 and field07 in EDataFile.
        /// </summary>
        public const string 整理番号1BlankValue = "          ";
        public const string 整理番号2BlankValue = "             ";
        protected const string FieldSeparator = ",";
        protected const string LineSeparator = "\r\n";
        protected string FileName { get { return "315dat01.txt"; } }
        #endregion

        #region Protected Parts
        protected abstract string FolderName { get; }

        protected abstract Encoding FileEncoding { get; }
        #endregion

        #region Public Parts
        /// <summary>
        /// None of the steps returns a value, so they pass results through subclass state, and the
        /// call order is fixed: filtering, then extraction, then writing.
        /// </summary>
        public void Format(EDataSource dataSource, EDataFileWriterArgs args, string baseFolderPath)
        {
            FilterRecords(dataSource);
            ExtractFields(args);
            OutputCsvFile(baseFolderPath);
        }

        protected abstract void FilterRecords(EDataSource dataSource);

        protected abstract void ExtractFields(EDataFileWriterArgs args);

        protected abstract void ProcessValues(string[] values, EDataFileWriterArgs args);
       
        protected abstract void OutputCsvFile(string baseFolderPath);
        #endregion
    }
}
