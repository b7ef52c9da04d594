/*
 * Shared helpers for the print writers. A replaceable factory decides which writers GetAllWriters
 * returns, and GetDefaultWriter picks one by matching the system default printer name. PageMask
 * turns an OutputDocument into a FixedDocument holding only the requested pages. WriteTempXPSFile
 * writes a document to a temporary XPS file and then hands the file path to a callback. When a
 * PrintCancelDialog is given, the write runs asynchronously behind that dialog, and SetWriter
 * wires the writer's progress, completion and cancel events to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Documents.Serialization;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using Obtato.CommonApp.Print.Window;
using System.Windows.Markup;
using Obtato.CommonApp.Print.Log;
using System.Windows.Threading;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.OutputDevice;
using System.Windows.Shapes;
using System.Windows.Media;
using Obtato.CommonApp.Print;

namespace Obtato.CommonApp.Print.OutputDevice
{
    public static class IWriterUtil
    {
        /// <summary>
        /// Shared by every caller of GetAllWriters and GetDefaultWriter until ChangeWriterFactory
        /// replaces it.
        /// </summary>
        static IWriterFactory _writerFactory = new SimpleWriterFactory();

        public static void ChangeWriterFactory(IWriterFactory factory)
        {
            _writerFactory = factory;
        }

        /// <summary>
        /// Page numbers in Range are 1-based and compared with i + 1. With Range {2, 3} and
        /// MaxPageNo 5, only i = 1 and i = 2 are copied, giving a two-page result. With no Range, a
        /// FixedDocument source is returned as is.
        /// </summary>
        public static FixedDocument PageMask(this IWriter writer, OutputDocument document)
        {
            var fix = document.GetPaginatorSource().DocumentPaginator;

            var doc = new FixedDocument();
            int[] pages = null;

            if (writer.OutputDeviceInfo.Range != null)
            {
                pages = writer.OutputDeviceInfo.Range.ToArray();
            }
            else
            {
                if (document.GetPaginatorSource() is FixedDocument)
                    return document.GetPaginatorSource() as FixedDocument;
                else
                {
                    pages = new Range<int>(1, document.MaxPageNo).ToArray();
                }
            }

            // Each kept page is rebuilt in one of three ways: from a leading Rectangle, through
            // the repeat-page source for a leading Canvas, or as a rectangle painted with the
            // whole page visual.
            for (int i = 0; i < document.MaxPageNo; i++)
            {
                var page = fix.GetPage(i);
                if (page != null)
                {
                    if (pages == null || pages.Contains(i + 1))
                    {
                        var targetPage = new FixedPage();

                        Rectangle marginRectangle = null;
                        Rectangle newRectangle = null;
                        
                        var oldfix = page.Visual as FixedPage;
                        if (oldfix != null)
                        {

                            targetPage.Width = oldfix.Width;
                            targetPage.Height = oldfix.Height;

                            if (oldfix.Children.Count > 0)
                            {
                                // Only this first rectangle, with its size, fill and position,
                                // goes into the new page. The page's other children are not
                                // copied, and the new page keeps the old page's width and height.
                                if (oldfix.Children[0] is Rectangle)
                                {
                                    marginRectangle = oldfix.Children[0] as Rectangle;
                                    if (marginRectangle != null)
                                    {
                                        newRectangle = new Rectangle()
                                        {
                                            Width = marginRectangle.Width,
                                            Height = marginRectangle.Height,
                                            Fill = marginRectangle.Fill,
                                        };
                                    }

                                    FixedPage.SetLeft(newRectangle, FixedPage.GetLeft(marginRectangle));
                                    FixedPage.SetTop(newRectangle, FixedPage.GetTop(marginRectangle));

                                }
                                else if (oldfix.Children[0] is System.Windows.Controls.Canvas)
                                {
                                    // Assumes the source is a PrintPage array whose first element
                                    // is a PrintRepeatPageEx, which builds the printable page
                                    // itself. A null result drops the page from the output.
                                    var sources = document.GetSource() as PrintPage[];
                                    var fixdoc = sources[0] as PrintRepeatPageEx;
                                    targetPage = fixdoc.CreatePrintingFixedPage(oldfix);
                                    if (targetPage == null)
                                    {
                                        continue;
                                    }
                                    var con = new PageContent();
                                    (con as IAddChild).AddChild(targetPage);
                                    doc.Pages.Add(con);
                                    continue;
                                }
                            }
                        }

                        // Reached when the old page is not a FixedPage or has no children. The
                        // whole page visual is drawn at its own size, anchored at the top left.
                        if (newRectangle == null)
                        {
                            newRectangle = new Rectangle()
                            {
                                Width = page.Size.Width,
                                Height = page.Size.Height,
                                Fill = new VisualBrush(page.Visual)
                                {
                                    Stretch = Stretch.UniformToFill,
                                    ViewboxUnits = BrushMappingMode.Absolute,
                                    ViewportUnits = BrushMappingMode.Absolute,
                                    Viewbox = new Rect(0, 0, page.Size.Width, page.Size.Height),
                                    Viewport = new Rect(0, 0, page.Size.Width, page.Size.Height),
                                    AlignmentX = AlignmentX.Left,
                                    AlignmentY = AlignmentY.Top,
                                }
                            };
                            targetPage.Width = newRectangle.Width;
                            targetPage.Height = newRectangle.Height;
                        }
                        targetPage.Children.Add(newRectangle);
                        var content = new PageContent();
                        (content as IAddChild).AddChild(targetPage);
                        doc.Pages.Add(content);
                    }
                }
            }

            // Spaces and other characters not allowed in a name become underscores in the name
            // given to the result, and a leading digit gets an underscore prefix.
            var docName = new string(document.DocumentTitle.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
            doc.Name = (docName.Length > 0 && char.IsDigit(docName[0])) ? "_" + docName : docName;

            return doc;
        }

        /// <summary>
        /// When the default queue cannot be read, the fallback name equals
        /// FileDialogablePDFPrinter.FullName, including its trailing space.
        /// </summary>
        public static IWriter GetDefaultWriter()
        {
            // GetAllWritersにおいて列挙子数が0ではないことを保障する

            string defaultPrinterName = null;
            try
            {
                defaultPrinterName = System.Printing.LocalPrintServer.GetDefaultPrintQueue().FullName;
            }
            catch (Exception e)
            {
                Log.Logger.Error("既定のプリンター名を取得できませんでした。", e);
                defaultPrinterName = "PDFファイルの作成 ";
            }

            // GetAllWriters is enumerated a second time when no writer matches, so the factory
            // runs again. First throws if the factory yields nothing.
            IWriter writer = GetAllWriters().FirstOrDefault(w => w.FullName == defaultPrinterName);

            if (writer == null)
            {
                writer = GetAllWriters().First();
            }

            return writer;
        }

        public static IEnumerable<IWriter> GetAllWriters()
        {
            return _writerFactory.GetAllWriters();
        }

        /// <summary>
        /// Reflection runs only when the result is enumerated. A type contributes writers only if
        /// it implements IWriter and has a public static GetWriters taking no arguments. If the
        /// call throws or returns null, the error is logged and that type is skipped, so the
        /// remaining types still contribute.
        /// </summary>
        public static IEnumerable<IWriter> GetAllWritersFromType(params Type[] types)
        {
            foreach (var type in types)
            {
                foreach (var iface in type.GetInterfaces())
                {
                    if (iface != typeof(IWriter)) continue;

                    var method = type.GetMethod("GetWriters", BindingFlags.Static | BindingFlags.Public);
                    if (method == null) continue;

                    IEnumerable<IWriter> result = null;

                    try
                    {
                        result = method.Invoke(null, null) as IEnumerable<IWriter>;
                    }
                    catch (Exception e)
                    {
                        Logger.Error("", e);
                        continue;
                    }

                    if (result == null)
                    {
                        Logger.Error(string.Format("GetWritersからnullが返されました。{0}", type.FullName));
                        continue;
                    }

                    foreach (var printer in result)
                    {
                        yield return printer;
                    }
                }
            }
        }

        private static string CreateStatusString(int pagenum)
        {
            return pagenum.ToString() + " ページ目";
        }

        /// <summary>
        /// Must run before writing starts so no event is missed. The dialog result is true only for
        /// a completion with no error and no cancellation, and postProcess runs for every
        /// completion outcome.
        /// </summary>
        internal static void SetWriter(PrintCancelDialog dlg, XpsDocumentWriter writer, Action postProcess)
        {
            writer.WritingCompleted += new WritingCompletedEventHandler((sender, e) =>
            {
                dlg.Result = (e.Error == null && !e.Cancelled);

                postProcess();
            });

            writer.WritingProgressChanged += new WritingProgressChangedEventHandler((sender, e) =>
            {
                // Only fixed-page progress updates the status, so the dialog shows the number of
                // the page being written.
                if (e.WritingLevel == WritingProgressChangeLevel.FixedPageWritingProgress)
                {
                    dlg.UpdateStatus(null, CreateStatusString(e.Number));
                }
            });

            // An exception from CancelAsync is logged and not rethrown, so a late cancel click
            // does not fail the dialog.
            dlg.OnCancelClickHandler += () =>
            {
                try
                {
                    writer.CancelAsync();
                }
                catch (Exception e)
                {
                    Log.Logger.Error("", e);
                }
            };
        }

        /// <summary>
        /// Same as the full overload, with no extra setup on the writer.
        /// </summary>
        internal static bool WriteTempXPSFile<T>(T doc, PrintCancelDialog dialog, Action<string> postProcess, PrintTicket ticket)
        {
            return WriteTempXPSFile<T>(doc, dialog, postProcess, ticket, writer => { });
        }

        /// <summary>
        /// Returns false for a null document, or when XpsDocumentWriter has no Write or WriteAsync
        /// overload taking exactly T and PrintTicket. The overload is chosen by the compile-time
        /// type T, not the runtime type of doc.
        /// </summary>
        internal static bool WriteTempXPSFile<T>(T doc, PrintCancelDialog dialog, Action<string> postProcess, PrintTicket ticket, Action<XpsDocumentWriter> onDocumentWriterCreated)
        {
            if (doc == null) return false;

            // A random file name in the temp folder, with ".xps" appended.
            string tempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName()) + ".xps";

            if (File.Exists(tempFile))
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception e)
                {
                    Logger.Error("テンポラリファイルの削除に失敗しました。", e);
                }
            }

            var package = Package.Open(tempFile, FileMode.Create);
            var xpsDocument = new XpsDocument(package);

            try
            {
                var writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);

                // Called before any write, so handlers attached here see every writing event.
                onDocumentWriterCreated(writer);

                // The document and package are closed before postProcess receives the path, so the
                // XPS content is flushed to the file first.
                Action post = () =>
                {
                    xpsDocument.Close();
                    package.Close();
                    postProcess(tempFile);
                };

                if (dialog != null)
                {
                    MethodInfo WriteMethod = typeof(XpsDocumentWriter).GetMethod("WriteAsync", new Type[] { typeof(T), typeof(PrintTicket) });
                    if (WriteMethod == null) return false;

                    SetWriter(dialog, writer, post);

                    // Writing is queued on the dispatcher once the dialog has loaded, so the modal
                    // dialog is visible while WriteAsync runs. If starting the write throws, the
                    // dialog is hidden and closed, which ends ShowDialog.
                    dialog.Loaded += (obj, e) =>
                    {
                        dialog.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                WriteMethod.Invoke(writer, new object[] { doc, ticket });
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("", ex);
                                dialog.Visibility = Visibility.Hidden;
                                dialog.Dispatcher.BeginInvoke(new Action(() => dialog.Close()));
                            }
                        }));
                    };

                    // ShowDialog blocks here until the dialog closes. The result is then whatever
                    // the completion handler stored, and stays false if it never ran.
                    dialog.Dispatcher.Invoke(new Action(() =>
                    {
                        try
                        {
                            dialog.UpdateStatus("ページデータを作成しています", null);
                            dialog.ShowDialog();
                        }
                        catch (Exception e)
                        {
                            Logger.Error("", e);
                            dialog.Visibility = Visibility.Hidden;
                            dialog.Close();
                        }
                    }));

                    return dialog.Result ?? false;
                }
                else
                {
                    MethodInfo WriteMethod = typeof(XpsDocumentWriter).GetMethod("Write", new Type[] { typeof(T), typeof(PrintTicket) });

                    if (WriteMethod == null)
                    {
                        Logger.Error(string.Format("型{0}にWriteメソッドが実装されていません。", typeof(T).FullName));

                        return false;
                    }

                    // The synchronous path: post, and so postProcess, runs before this method
                    // returns true.
                    WriteMethod.Invoke(writer, new object[] { doc, ticket });
                    post();
                    return true;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so the package is closed here
                // even when post already closed it.
                xpsDocument.Close();
                package.Close();
            }
        }
    }
}
