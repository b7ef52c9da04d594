/*
 * Saves a printed document as a PDF file. CreateWriter asks for a file name and returns a writer
 * only when one comes back, otherwise null. The constructor fills in the device identity fields
 * inherited from KyuyoWriter. SaveFile writes the document to a temporary XPS file through
 * KyuyoXpsDocumentWriter, converts that file to PDF at the chosen path, then deletes the temporary
 * file.
 */
using System.IO;
using System.Printing;
using Obtato.CommonApp.Print.OutputDevice;
using System.Windows.Documents;
using System.Windows;
using System;
using Obtato.CommonApp;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print
{
    /// <summary>
    /// 給与PDFライター.
    /// </summary>
    public class KyuyoPDFWriter : KyuyoWriter
    {
        /// <summary>
        /// 印刷先プリンター名.
        /// </summary>   
        public const string PrinterFullName = "PDFファイルの作成 ";

        /// <summary>
        /// 公開インスタンスを作成します.
        /// </summary>
        /// <param name="ticket">印刷設定.</param>
        /// <param name="codes">コードリスト.</param>
        /// <param name="chohyoName">帳票名.</param>
        /// <returns>給与PDFファイルライタークラスのインスタンス.</returns>
        public static IWriter CreateWriter(PrintTicket ticket, System.Collections.Generic.IEnumerable<string> codes, string chohyoName)
        {
            // The extension, filter, codes and form name are passed to the dialog that builds the
            // file name.
            var filename = InputFileNameDialog(".pdf", "PDF File|*.pdf", codes, chohyoName);
            if (filename != null)
            {
                return new KyuyoPDFWriter(filename, ticket, chohyoName);
            }
            return null;
        }

        /// <summary>
        /// 引数ありのコンストラクタ.
        /// </summary>
        /// <param name="filename">ファイル名.</param>
        /// <param name="ticket">印刷チケット.</param>
        /// <param name="chohyoName">帳票名.</param>
        public KyuyoPDFWriter(string filename, PrintTicket ticket, string chohyoName)
            : base(filename, ticket, chohyoName)
        {
            // Name takes the same value as FullName, trailing space included.
            this.FullName = PrinterFullName;
            this.Name = this.FullName;
            this.PortName = "PDFファイルPort";
            this.DriverName = "PDFファイルの作成";
            this._filenameext = ".pdf";
        }

        /// <summary>
        /// ドキュメントファイル.
        /// </summary>
        /// <param name="doc">印刷文書を表すイメージ.</param>
        /// <returns>保存に成功したかを返す</returns>
        internal override bool SaveFile(FixedDocument doc)
        {
            // A random name in the user's temp folder keeps separate saves from writing to the
            // same intermediate file.
            string tmpFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + ".xps";
            try
            {
                // The XPS writer gets the same ticket and form name, so the PDF is converted from
                // identically laid out pages.
                var writer = new KyuyoXpsDocumentWriter(tmpFileName, this._ticket, this._chohyoName);
                writer.SaveFile(doc);
                PDFConvert.Execute(tmpFileName, this._filename);
                if (Application.Current != null)
                {
                    // With a running WPF application, the delete is queued on its dispatcher
                    // rather than done inline.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => File.Delete(tmpFileName)));
                }
                else
                {
                    File.Delete(tmpFileName);
                }
            }
            catch
            {
                // An exception from the XPS save, the conversion or an inline delete is reported
                // only as false.
                return false;
            }
            return true;

        }
    }
}
