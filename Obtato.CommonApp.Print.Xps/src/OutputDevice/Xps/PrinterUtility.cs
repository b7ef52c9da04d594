/*
 * Static helpers that list print queues, show a printer's settings dialog and send fixed documents
 * or pages to a queue through an XpsDocumentWriter. Every OutputPrinter and OutputPrinterAsync
 * overload ends in OutputPrinterInternal, which picks the matching Write or WriteAsync overload by
 * reflection. Given a PrintCancelDialog, it writes asynchronously while the dialog is shown and
 * returns the dialog's Result, which SetWriter fills from the writer's events. Each
 * OpenPrinterDialog overload opens a printer handle, gets a starting DEVMODE when none is given,
 * shows the dialog and closes the handle.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.Window;
using System.Windows.Xps;
using System.Reflection;
using System.Windows.Documents;
using Obtato.CommonApp.Print.Win32Wrapper;
using System.Xml.Linq;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.CommonApp.Print.OutputDevice.Xps
{
	public static class PrinterUtility
	{

        /// <summary>
        /// プリンタのキュー一覧を返します。
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<PrintQueue> GetPrinters() {
            // Nothing is queried until the sequence is enumerated. Results are gathered into
            // locals first because yield return cannot sit inside a try block with a catch clause;
            // if either query throws, the error is logged and the sequence is empty.
            PrintQueueCollection qcol = null;
            System.Drawing.Printing.PrinterSettings.StringCollection strcol = null;
            try {

                qcol = new LocalPrintServer().GetPrintQueues();
                strcol = System.Drawing.Printing.PrinterSettings.InstalledPrinters;

            } catch (Exception ex) {
                Log.Logger.Error("", ex);
            }
            if (qcol == null || strcol == null) {
                yield break;
            }

            foreach (var item in qcol) {
                yield return item;
            }
            // The second pass resolves only names of the form \\server\queue. For example,
            // \\srv01\Laser loses its leading \\, splits into srv01 and Laser, and is looked up on
            // print server \\srv01; names without the leading \\ or with another segment count are
            // skipped.
            foreach (var item in strcol) {
                {
                    var path = (string)item;
                    if (path.StartsWith(@"\\")) {
                        var dirs = path.Substring(2).Split(new char[] { '\\' });
                        if (dirs.Length != 2) {
                            continue;
                        }
                        PrintQueue queue = null;
                        try {
                            var server = new PrintServer(@"\\" + dirs[0]);
                            queue = server.GetPrintQueue(dirs[1]);
                        } catch (Exception ex) {
                            Log.Logger.Error("", ex);
                        }
                        if (queue != null) {
                            yield return queue;
                        }
                    }
                } // foreach 
            }
            yield break;
        }


        /// <summary>
        /// プリンターの環境設定ダイアログを表示します。
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="devmode"></param>
        public static void OpenPrinterDialog(PrintQueue printer, ref DEVMODE devmode) {

            // The handle is opened first because DocumentProperties and the dialog call both take
            // it, and it is closed only after the dialog returns; the dialog's changes come back
            // through the ref devmode.
            IntPtr handle;
            Win32API.OpenPrinter(printer.FullName, out handle, IntPtr.Zero);

            if (devmode == null) {
                Win32API.DocumentProperties(IntPtr.Zero, handle, printer.FullName, out devmode, null);
            }

            Win32API.OpenPrinterDialog(IntPtr.Zero, handle, printer.FullName, ref devmode);
            Win32API.ClosePrinter(handle);
        }
        /// <summary>
        /// プリンターの環境設定ダイアログを表示します。
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="devmode"></param>
        public static void OpenPrinterDialog(PrintQueue printer, ref DEVMODE devmode, IntPtr Wnd) {

            IntPtr handle;
            var wptr = IntPtr.Zero;
            Win32API.OpenPrinter(printer.FullName, out handle, IntPtr.Zero);

            // A zero Wnd leaves the parent as IntPtr.Zero, the same value the overload without a
            // window passes.
            if (Wnd != IntPtr.Zero) {
                wptr = Wnd;
            }

            if (devmode == null) {
                Win32API.DocumentProperties(IntPtr.Zero, handle, printer.FullName, out devmode, null);
            }

            Win32API.OpenPrinterDialog(wptr, handle, printer.FullName, ref devmode);
            Win32API.ClosePrinter(handle);
        }

        public static XElement OpenPrinterDialog(PrintQueue printer, XElement devmode) {

            IntPtr handle;
            Win32API.OpenPrinter(printer.FullName, out handle, IntPtr.Zero);

            // The caller's XElement is not changed. It is copied into a DEVMODE, or a new one
            // comes from DocumentProperties when it is null; the dialog edits that DEVMODE and a
            // new XElement is returned.
            DEVMODE ndevmode = null;

            try {

                if (devmode == null)
                {
                    DEVMODE newMode;
                    Win32API.DocumentProperties(IntPtr.Zero, handle, printer.FullName, out newMode, null);
                    ndevmode = newMode;
                }
                else {
                    ndevmode = new DEVMODE(devmode);
                }

                Win32API.OpenPrinterDialog(IntPtr.Zero, handle, printer.FullName, ref ndevmode);
                Win32API.ClosePrinter(handle);

                return ndevmode.GetXElement();

            } finally {
                // The DEVMODE built here is disposed on every path, including when the dialog call
                // throws, after GetXElement has produced the result.
                if (ndevmode != null) {
                    ndevmode.Dispose();
                }
            }
        }


        #region OutputPrinterInternal

        /// <summary>
        /// プリンターへ印刷出力します。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="printer"></param>
        /// <param name="ticket"></param>
        /// <param name="doc"></param>
        /// <param name="dialog"></param>
        /// <param name="onDocumentWriterCreated"></param>
        /// <returns></returns>
        private static bool OutputPrinterInternal<T>(PrintQueue printer, PrintTicket ticket, T doc, PrintCancelDialog dialog, Action<XpsDocumentWriter> onDocumentWriterCreated) {

            // Returns false without writing for a null printer or document;
            // onDocumentWriterCreated is called unconditionally, so it must not be null.
            if (printer == null || doc == null) {
                return false;
            }

            var writer = PrintQueue.CreateXpsDocumentWriter(printer);


            if (writer == null) {
                return false;
            }

            onDocumentWriterCreated(writer);

            if (dialog != null) {
                // T is only known at run time here, so the (T, PrintTicket) overload of WriteAsync
                // is found by reflection; for a T with no such overload nothing is printed and
                // false is returned.
                var WriteMethod = typeof(XpsDocumentWriter).GetMethod("WriteAsync", new Type[] { typeof(T), typeof(PrintTicket) });
                if (WriteMethod == null) {
                    return false;
                }

                SetWriter(dialog, writer);
                // Starting the write from Loaded and queueing it on the dispatcher lets the dialog
                // appear before the write begins. MethodInfo.Invoke wraps any exception in a
                // TargetInvocationException, which is logged before the dialog is hidden and then
                // closed on a later dispatcher pass.
                dialog.Loaded += (obj, e) => {
                    dialog.Dispatcher.BeginInvoke((Action)(() => {
                        try {
                            WriteMethod.Invoke(writer, new object[] { doc, ticket });
                        } catch (Exception ex) {
                            Log.Logger.Error("", ex);
                            dialog.Visibility = System.Windows.Visibility.Hidden;
                            dialog.Dispatcher.BeginInvoke((Action)(() => {
                                dialog.Close();

                            }));
                        }
                    }));
                };

                // Invoke runs ShowDialog on the dialog's own dispatcher thread and blocks until
                // the dialog closes, by which time SetWriter's handlers have set Result if writing
                // completed.
                dialog.Dispatcher.Invoke((Action)(() => {
                    try {
                        dialog.ShowDialog();
                    } catch (Exception ex) {
                        Log.Logger.Error("", ex);
                        dialog.Visibility = System.Windows.Visibility.Hidden;
                        dialog.Close();
                    }


                }));

                // Result stays null when the dialog closed with no completion event, for example
                // after Cancel or a failed start, and that counts as false.
                if (dialog.Result == null) {
                    return false;
                }
                return dialog.Result.Value;
            }

            // With a null dialog, the synchronous Write runs on the calling thread; its exceptions
            // propagate wrapped in TargetInvocationException, and true means only that Write
            // returned.
            var WriteMethod2 = typeof(XpsDocumentWriter).GetMethod("Write", new Type[] { typeof(T), typeof(PrintTicket) });
            if (WriteMethod2 == null) {
                return false;
            }

            WriteMethod2.Invoke(writer, new object[] { doc, ticket });
            return true;
        }

        #endregion

        #region OutputPrinter

        /// <summary>
        /// Overloads without a dialog parameter supply a new PrintCancelDialog, so the synchronous
        /// path is reached only when a caller passes null explicitly.
        /// </summary>
        public static bool OutputPrinter(PrintQueue printer, PrintTicket ticket, OutputDocument document, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            return OutputPrinter(printer, ticket, document, new PrintCancelDialog(), onDocumentWriterCreated);
        }

        public static bool OutputPrinter(PrintQueue printer, PrintTicket ticket, FixedDocument document, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            return OutputPrinter(printer, ticket, document, new PrintCancelDialog(), onDocumentWriterCreated);
        }

        public static bool OutputPrinter(PrintQueue printer, PrintTicket ticket, OutputDocument document, PrintCancelDialog dialog, Action<XpsDocumentWriter> onDocumentWriterCreated) {

            if (document == null || !document.CanPrint) {
                return false;
            }
            // The document must report CanPrint. Its paginator's source is cast to FixedDocument,
            // so any other source type becomes null, which OutputPrinterInternal turns into false.
            return OutputPrinterInternal(printer, ticket, document.GetPaginatorSource().DocumentPaginator.Source as FixedDocument, dialog, onDocumentWriterCreated);
        }

        public static bool OutputPrinter(PrintQueue printer, PrintTicket ticket, FixedDocument document, PrintCancelDialog dialog, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            if (document == null) {
                return false;
            }
            return OutputPrinterInternal(printer, ticket, document, dialog, onDocumentWriterCreated);
        }

        public static bool OutputPrinter(PrintQueue printer, PrintTicket ticket, FixedPage page, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            return OutputPrinter(printer, ticket, page, new PrintCancelDialog(), onDocumentWriterCreated);
        }

        public static bool OutputPrinter(PrintQueue printer, PrintTicket ticket, FixedPage page, PrintCancelDialog dialog, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            return OutputPrinterInternal(printer, ticket, page, dialog, onDocumentWriterCreated);
        }

        #endregion

        #region OutputPrinterAsync

        public static Func<bool?> OutputPrinterAsync(PrintQueue printer, PrintTicket ticket, OutputDocument document, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            return OutputPrinterAsync(printer, ticket, document, new PrintCancelDialog(), onDocumentWriterCreated);
        }

        public static Func<bool?> OutputPrinterAsync(PrintQueue printer, PrintTicket ticket, FixedDocument document, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            return OutputPrinterAsync(printer, ticket, document, new PrintCancelDialog(), onDocumentWriterCreated);
        }

        public static Func<bool?> OutputPrinterAsync(PrintQueue printer, PrintTicket ticket, OutputDocument document, PrintCancelDialog dialog, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            bool? result = null;
            // Printing runs on a new foreground thread. The returned delegate reads the captured
            // result, which is null while printing is still running and then true or false, so a
            // caller can poll it until it stops returning null.
            new System.Threading.Thread(() => {
                result = OutputPrinter(printer, ticket, document, dialog, onDocumentWriterCreated);
            }).Start();
            return () => { return result; };
        }

        public static Func<bool?> OutputPrinterAsync(PrintQueue printer, PrintTicket ticket, FixedDocument document, PrintCancelDialog dialog, Action<XpsDocumentWriter> onDocumentWriterCreated) {
            bool? result = null;
            new System.Threading.Thread(() => {
                result = OutputPrinter(printer, ticket, document, dialog, onDocumentWriterCreated);
            }).Start();
            return () => { return result; };
        }

        #endregion

        /// <summary>
        /// プリントページから出力ドキュメントを作成します。
        /// </summary>
        /// <param name="pages"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static OutputDocument CreateOutputDocument(IEnumerable<PrintPage> pages, string name) {
            // The pages are wrapped in an XpsOutputDocument with a fixed false last argument; the
            // overload below also passes the rect.
            return new XpsOutputDocument(pages, name, false);
        }

        public static OutputDocument CreateOutputDocument(IEnumerable<PrintPage> pages, string name, Rect rect)
        {
            return new XpsOutputDocument(pages, name, rect, false);
        }
        
        
        public static void ShutDownPrintEngine() {
            // The current document is disposed and cleared before the current page is cleared.
            OutputDocument.ClearCurrentDocument();
            PrintPage.ClearCurrentPage();
        }



        private static string CreateStatusString(int pagenum) {
            // Builds the dialog's progress text, for example page 3 gives "3 ページ目を出力中".
            return pagenum.ToString() + " ページ目を出力中";
        }

        private static void SetWriter(PrintCancelDialog dlg, XpsDocumentWriter writer) {
            // Cancellation closes the dialog without setting Result, so OutputPrinterInternal
            // returns false.
            writer.WritingCancelled += (sender, e) => {
                dlg.ForceClose();
            };

            writer.WritingCompleted += (sender, e) => {
                // Result is true only when writing finished with no error and was not cancelled.
                dlg.Result = (e.Error == null) && (!e.Cancelled);
                dlg.ForceClose();
            };

            writer.WritingProgressChanged += (sender, e) => {
                // Only per-page progress updates the status, passing e.Number into the text.
                if (e.WritingLevel == System.Windows.Documents.Serialization.WritingProgressChangeLevel.FixedPageWritingProgress) {
                    dlg.UpdateStatus(null, CreateStatusString(e.Number));
                }
            };
            // The Cancel button requests cancellation of the asynchronous write and closes the
            // dialog at once, without waiting for the writer's cancel event.
            dlg.OnCancelClickHandler += () => {
                writer.CancelAsync();
                dlg.ForceClose();
            };
        }
    }
}
