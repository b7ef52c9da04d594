/*
 * Provides the XPS file output device and the list of writers offered for XPS output.
 * FileDialogableXpsDocumentWriter asks for a path through FileSaveDialog. SaveFile then writes a
 * FixedDocument into a new XPS package, using the print ticket held in OutputDeviceInfo. The
 * XpsDocumentWriter's progress, completion and cancel events are forwarded to this writer's own
 * events. GetWriters returns this file writer first, then the installed printers whose driver is
 * not one of the known XPS Document Writer drivers, so the file writer alone stands for those.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.Print.OutputDevice.Xps
{
    using System.IO;
    using System.IO.Packaging;
    using System.Printing;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Documents.Serialization;
    using System.Windows.Xps;
    using System.Windows.Xps.Packaging;
    using Obtato.CommonApp.Print.Log;

    /// <summary>
    /// MicrosoftXPSDocumentWriter
    /// </summary>
    public class FileDialogableXpsDocumentWriter : FileDialogableWriterBase
    {
        internal const string XpsFullName = "Microsoft XPS Document Writer";

        internal const string XpsPortName = "XPSPort:";

        internal const string XpsDriverName = "Microsoft XPS Document Writer";

        private const string XpsExtension = ".xps";

        public FileDialogableXpsDocumentWriter()
        {
            // Starts with a fresh ticket whose page orientation is left unspecified.
            SetOutputDeviceInfo(new PrintTicketInfo());
        }

        public override string Name
        {
            get
            {
                return this.FullName;
            }
        }

        public override string FullName
        {
            get
            {
                return XpsFullName;
            }
        }

        public override string PortName
        {
            get
            {
                return XpsPortName;
            }
        }

        public override string DriverName
        {
            get
            {
                return XpsDriverName;
            }
        }

        public override void OpenProperty()
        {
            MessageBox.Show("設定できる項目はありません。");
        }

        /// <param name="hWnd">親ウィンドウのハンドル</param>
        public override void OpenProperty(IntPtr hWnd)
        {
            // The owner handle is not used; the same notice is shown as in the parameterless
            // overload.
            MessageBox.Show("設定できる項目はありません。");
        }

        /// <summary>
        /// XPSファイル出力ダイアログを表示します
        /// </summary>
        public override bool ShowDialog(IPrintJobInfo jobInfo)
        {
            return FileSaveDialog.ShowDialog(XpsExtension, "XPS File|*.xps", jobInfo);
        }

        /// <summary>
        /// Returns true only when the whole document was written and both the document and the
        /// package were closed. Any exception is logged, the objects are closed as far as possible,
        /// and false is returned. FileMode.Create replaces an existing file at the path.
        /// </summary>
        protected override bool SaveFile(System.Windows.Documents.FixedDocument document, string filePath)
        {
            Package package = null;
            XpsDocument xpsDocument = null;
            try
            {
                // Create a new Xps Document package and write document to it.
                package = Package.Open(filePath, FileMode.Create);
                xpsDocument = new XpsDocument(package);
                XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);

                // Events are wired before Write so that progress and completion reach this
                // object's subscribers during the write.
                this.SyncWritingEvent(writer);

                writer.Write(document, this.OutputDeviceInfo.InternalObject as PrintTicket);
                // The XpsDocument is closed before its package so the package receives the
                // document's final parts. On an exception both are closed in the catch block.
                xpsDocument.Close();
                package.Close();
            }
            catch (Exception exception)
            {
                Logger.Error("", exception);
                // Each close has its own try, so a failure closing the document still lets the
                // package be closed.
                try { if (xpsDocument != null) xpsDocument.Close(); } catch (Exception closeException) { Logger.Error("", closeException); }
                try { if (package != null) package.Close(); } catch (Exception closeException) { Logger.Error("", closeException); }
                return false;
            }
            return true;
        }

        private void SyncWritingEvent(XpsDocumentWriter writer)
        {
            writer.WritingCancelled += (sender, args) => { this.OnWritingCancelled(args); };
            writer.WritingCompleted += (sender, args) => { this.OnWritingCompleted(args); };
            writer.WritingProgressChanged += (sender, args) => { this.OnWritingProgressChanged(args); };
        }

        public static IEnumerable<IWriter> GetWriters()
        {
            // A new file writer is created on each call, while the printer writers come from
            // XpsPrinter's cached list.
            yield return new FileDialogableXpsDocumentWriter();
            foreach (var writer in XpsPrinter.GetWriters())
            {
                // XpsDriverで標準のXPS書き込み処理を表現する
                if (!IsXpsDriver(writer))
                {
                    yield return writer;
                }
            }
        }

        /// <summary>
        /// XpsDriverかどうかを判定する
        /// </summary>
        /// <returns > 「true:XpsDriver」「false:XpsDriverでない」</returns>
        private static bool IsXpsDriver(IWriter writer)
        {
            // Matches when a known XPS driver name starts with this writer's driver name. A
            // printer on "Microsoft XPS Document Writer" therefore matches both listed names and
            // is excluded.
            return XpsDriverInfo.XpsDriverNames.Where(n => n.StartsWith(writer.DriverName)).Any();
        }
    }
}
