/*
 * Creates a PDF file at a path the user chooses in a save dialog. SaveFile writes the
 * FixedDocument synchronously to a temporary XPS file through IWriterUtil.WriteTempXPSFile. It
 * then converts that file to PDF at the chosen path and removes the temporary file afterwards. The
 * writer's progress, completion and cancel events are forwarded to the base class through
 * SyncWritingEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Xps;
using Obtato.CommonApp.Print.Log;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.Window;

namespace Obtato.CommonApp.Print.OutputDevice.PDF
{
    public class FileDialogablePDFPrinter : FileDialogableWriterBase
    {
        /// <summary>
        /// ファイルダイアログで使用する文字列
        /// </summary>
        private const string PDFExtension = ".pdf";
        public PrintCancelDialog PrintCancelDialog { get; set; }

        /// <summary>
        /// 印刷設定を取得するのに一番近い記述
        /// PrintQueue.DefaultPrintTicket参照
        /// </summary>
        public FileDialogablePDFPrinter() : base()
        {
            // A PrintTicketInfo is set as soon as the writer is built, so OutputDeviceInfo is
            // available before any dialog is shown.
            SetOutputDeviceInfo(new PrintTicketInfo());
        }

        public override string Name
        {
            get { return this.FullName; }
        }

        public override string FullName
        {
            // GetDefaultWriter uses this exact string, trailing space included, as its fallback
            // printer name.
            get { return "PDFファイルの作成 "; }
        }

        public override string PortName
        {
            get { return "PDFファイルPort"; }
        }

        public override string DriverName
        {
            get { return "PDFファイルの作成"; }
        }

        public override void OpenProperty()
        {
            MessageBox.Show("設定できる項目はありません。");
        }

        public override void OpenProperty(IntPtr hWnd)
        {
            MessageBox.Show("設定できる項目はありません。");
        }

        /// <summary>
        /// ファイルダイアログを表示して自分で書き込むファイルパスを取得する
        /// </summary>
        public override bool ShowDialog(IPrintJobInfo jobInfo)
        {
            // Passes the ".pdf" extension and a filter that shows only PDF files to the shared
            // FileSaveDialog, which must be assigned before this is called.
            return FileSaveDialog.ShowDialog(PDFExtension, "PDF File|*.pdf", jobInfo);
        }

        protected override bool SaveFile(FixedDocument document, string filePath)
        {

            // No cancel dialog is passed, so the XPS write is synchronous and this lambda runs
            // before WriteTempXPSFile returns. An exception from the conversion propagates out of
            // SaveFile.
            return IWriterUtil.WriteTempXPSFile(document, null, tempFile =>
            {
                var changer = new TmpFolderChanger();
                try
                {
                    if (PrintCancelDialog != null)
                    {
                        PrintCancelDialog.UpdateStatus("PDFに変換しています", String.Empty);
                    }
                    
                    // Lets pending UI work such as the status update run before the conversion
                    // blocks the thread.
                    StaticVisualUtil.DoEvents();
                    PDFConvert.Execute(tempFile, filePath);
                }
                finally
                {
                    changer.Dispose();

                    Action deleteAction = () =>
                    {
                        if (File.Exists(tempFile))
                        {
                            try
                            {
                                File.Delete(tempFile);
                            }
                            catch (Exception exp)
                            {
                                Log.Logger.Error("テンポラリファイルの削除に失敗しました。", exp);
                            }
                        }
                    };

                    // With a running application, deletion is queued on its dispatcher and runs
                    // later, not inside this callback. Without one, it runs at once.
                    if (Application.Current != null)
                    {
                        Application.Current.Dispatcher.BeginInvoke(deleteAction);
                    }
                    else
                    {
                        deleteAction();
                    }
                }
            }, new PrintTicket(), SyncWritingEvent);
        }

        /// <summary>
        /// Hooks the temporary writer's events to the base class, so listeners on this printer see
        /// the XPS write's progress.
        /// </summary>
        private void SyncWritingEvent(XpsDocumentWriter writer)
        {
            writer.WritingCancelled += (sender, args) => OnWritingCancelled(args);
            writer.WritingCompleted += (sender, args) => OnWritingCompleted(args);
            writer.WritingProgressChanged += (sender, args) => OnWritingProgressChanged(args);
        }

        /// <summary>
        /// Found by name and called through reflection in IWriterUtil.GetAllWritersFromType. Each
        /// call yields a new instance.
        /// </summary>
        public static IEnumerable<IWriter> GetWriters()
        {
            yield return new FileDialogablePDFPrinter();
        }
    }
}
