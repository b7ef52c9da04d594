/*
 * Writes a report as PDF by first letting the XPS base class produce a temporary XPS file and then
 * converting that file. BeginDocument asks for the PDF path when none is set. It then points
 * XpsFileName at a temp path, so the base class skips its own save dialog. EndDocument lets the
 * base print the XPS job, waits for the spooler to finish it, converts it with PDFConvert.Execute
 * and deletes both temp files.
 */
using System;
using System.IO;
using System.Printing;
using System.Security;
using System.Threading;
using Obtato.CommonApp;
using Obtato.CommonApp.Print.canceldlg;
using Obtato.CommonApp.Print.RW;
using Obtato.CommonApp.Print.Win32Wrapper;

namespace Obtato.CommonApp.Print.Device
{
    /// <summary>
    /// pdfドライバからプリンタ出力を行うデバイス
    /// </summary>
    public class PdfDevice : XpsDevice
    {
        #region プロパティ
        /// <summary>
        /// PDF作成の際に使用するプリンタ名
        /// </summary>
        public const string PDFWriterName = "PDFファイルの作成 ";
        public const string PDFDriverName = "PDFファイルの作成";
        public const string PDFPortName = "PDFファイルPort";
        internal static bool isPDFOutput(string printername)
        {
            // Matches the writer name alone, including its trailing space, or the writer, driver
            // and port names joined by commas.
            return printername == PDFWriterName || printername == "PDFファイルの作成 ,PDFファイルの作成,PDFファイルPort";
        }

        /// <summary>
        /// 180000 ms is the same span that waitXSPWrite covers with 1800 polls of TimeoutLoopWait
        /// milliseconds each.
        /// </summary>
        private const int TimeoutMillSec = 180000;

        // miilis second
        private const int TimeoutLoopWait = 100;

        protected string PdfFileName { get; set; }
        protected string XpsTmpFile { get; set; }
        #endregion

        #region コンストラクタ・コントロール初期化
        static PdfDevice()
        {
            PDFWriterInitialize("XXXXX-XXXXX-XXXXX");
        }

        public PdfDevice(IntPtr hWnd, CancelDialogManager cancelDlg, ReportWriterInfo info)
            : base(hWnd, cancelDlg, info)
        {
        }

        public static void PDFWriterInitialize(string code)
        {
        }

        #endregion
        #region デバイスオブジェクト
        /// <summary>
        /// Exact type test, so a subclass of PdfDevice returns false.
        /// </summary>
        public static bool IsPdfDevice(OutputDevice od)
        {
            return od != null && od.GetType() == typeof(PdfDevice);
        }
        #endregion

        public override void BeginDocument(string str, int num)
        {
            // A path set before the call skips the dialog; cancelling the dialog throws, so no XPS
            // job starts.
            if (string.IsNullOrEmpty(PdfFileName))
            {
                var sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.AddExtension = true;
                sfd.OverwritePrompt = true;
                sfd.DefaultExt = ".pdf";
                sfd.Filter = "Pdf File|*.pdf";

                var owner = new Win32Window() { Handle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle };
                if (sfd.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    PdfFileName = sfd.FileName;
                } else
                {
                    throw new ApplicationException("ユーザーによりキャンセルされました。");
                }
            }

            // XPSに出力
            XpsTmpFile = Path.GetTempFileName();
            // GetTempFileName creates the file it names, so the XPS goes to a second path with
            // .xps appended. A non-empty XpsFileName also keeps XpsDevice.BeginDocument from
            // showing its XPS save dialog. Both paths are deleted in PDFConvert.
            XpsFileName = XpsTmpFile + ".xps";
            base.BeginDocument(str, num);
        }

        public override void EndDocument(bool execprint)
        {
            base.EndDocument(execprint);

            // XpsWritten is true only when the base found an XPS writer queue and printed to it,
            // so nothing is converted when execprint is false or no such queue exists.
            if (execprint && XpsWritten)
            {
                this.PDFConvert();
            }
        }

        /// <summary>
        /// Polls the spooler up to 1800 times, sleeping 100 ms between tries, for the job named
        /// XpsDocumentName (the GUID set in XpsDevice.PrinterSetting). That is about 180 seconds
        /// plus the time each open and check takes. Returns true as soon as IsJobFinished reports
        /// the job done.
        /// </summary>
        private bool waitXSPWrite()
        {
            var enter = 1800;

            for (var inner = 0; inner < enter; inner++)
            {
                var sysHandle = IntPtr.Zero;
                // A handle is opened and closed on every pass, so none is held during the sleep.
                SpoolWrapper.OpenPrinter(XpsWriterName, out sysHandle, IntPtr.Zero);
                var isJobFinished = SpoolWrapper.IsJobFinished(sysHandle, XpsDocumentName);
                SpoolWrapper.ClosePrinter(sysHandle);
                if (isJobFinished)
                    return true;
                Thread.Sleep(TimeoutLoopWait);
            }

            return false;
        }

        private delegate bool PDFConvertAsyncDelegate();

        private void PDFConvert()
        {
            // A timeout throws before any conversion and before the temp files are deleted.
            if (!this.waitXSPWrite())
            {
                throw new TimeoutException("waitXSPWriteが時間内に完了しませんでした。");
            }

            using (new TmpFolderChanger())
            {
                try
                {
                    Obtato.CommonApp.PDFConvert.Execute(XpsFileName, PdfFileName);
                }
                finally
                {
                    // Runs whether Execute succeeds or throws, removing the .xps output and the
                    // empty file that GetTempFileName created.
                    StaticUtil.DeleteFile(XpsFileName);
                    StaticUtil.DeleteFile(XpsTmpFile);
                }
            }
        }
    }
}
