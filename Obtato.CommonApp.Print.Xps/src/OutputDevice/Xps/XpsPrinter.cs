/*
 * Represents one installed printer as a writer for FixedDocuments and FixedPages. Each instance
 * pairs a PrintQueue with a PrintTicketInfo built from the queue's default ticket. Write and
 * WriteAsync hand the queue, the current ticket and the page-masked document to PrinterUtility.
 * The XpsDocumentWriter that PrinterUtility uses is hooked so its events are raised again from
 * this object. OpenProperty edits the ticket through a DEVMODE and the driver's own dialog.
 * GetWriters builds one XpsPrinter per usable queue once and keeps that list, so settings changed
 * on a writer persist between calls.
 */
namespace Obtato.CommonApp.Print.OutputDevice.Xps
{
    using System;
    using System.Collections.Generic;
    using System.Printing;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Documents.Serialization;
    using System.Windows.Xps;
    using Obtato.CommonApp.Print;
    using Obtato.CommonApp.Print.Log;
    using Obtato.CommonApp.Print.Win32Wrapper;

    /// <summary>
    /// FixedDocumentのプリンタ印刷
    /// </summary>
    public class XpsPrinter : Obtato.CommonApp.Print.OutputDevice.IEventFulWriter
    {
        protected System.Printing.PrintQueue _printQueue = null;

        /// <summary>
        /// Current settings for this printer: replaced by OpenProperty and SetOutputDeviceInfo, and
        /// read on every write.
        /// </summary>
        protected PrintTicketInfo _ticekt = null;

        public string Name { get; protected set; }

        public string FullName { get; protected set; }

        public string PortName { get; protected set; }

        public string DriverName { get; protected set; }

        /// <summary>
        /// プリンタ出力開始位置
        /// </summary>
        public System.Windows.Point PageImageableOrigin { get; protected set; }

        /// <summary>
        /// Exposes the same PrintTicketInfo that the writes use, so changes made through it apply
        /// to the next write.
        /// </summary>
        public IOutputDeviceInfo OutputDeviceInfo
        {
            get
            {
                return this._ticekt;
            }
        }

        public XpsPrinter(PrintQueue printer)
            : base()
        {
            if (printer == null)
            {
                throw new System.ArgumentNullException("printer");
            }

            this._printQueue = printer;
            this._ticekt = new PrintTicketInfo(this._printQueue);

            this.Name = printer.Name;
            this.FullName = printer.FullName;
            this.DriverName = printer.QueueDriver.Name; // nullでthrowされる
            this.PortName = printer.QueuePort.Name;     // nullでthrowされる

            try
            {
                // Origin of the printable area. If the capabilities cannot be read, the error is
                // logged and (0,0) is used, so the printer is still created.
                var imageableArea = this._printQueue.GetPrintCapabilities().PageImageableArea;
                this.PageImageableOrigin = new Point(imageableArea.OriginWidth, imageableArea.OriginHeight);
            }
            catch (Exception exception)
            {
                Logger.Error("", exception);
                this.PageImageableOrigin = new Point();
            }
        }

        /// <returns> 「true:出力できた」「false:作業中のジョブをキャンセルした」</returns>
        public bool Write(OutputDocument document)
        {
            // The document goes through IWriterUtil.PageMask with this writer before printing, and
            // the result comes straight from PrinterUtility.
            return PrinterUtility.OutputPrinter(
                this._printQueue,
                this._ticekt.InternalObject as PrintTicket,
                IWriterUtil.PageMask(this, document),
                (writer) => { this.SyncWritingEvent(writer); });
        }

        /// <param name="dialog">印刷キャンセルDialog</param>
        /// <returns> 「true:出力できた」「false:作業中のジョブをキャンセルした」</returns>
        public bool Write(OutputDocument document, Obtato.CommonApp.Print.Window.PrintCancelDialog dialog)
        {
            // Same as the overload above, with the cancel dialog passed on to PrinterUtility.
            return PrinterUtility.OutputPrinter(
                this._printQueue,
                this._ticekt.InternalObject as PrintTicket,
                IWriterUtil.PageMask(this, document),
                dialog,
                (writer) => { this.SyncWritingEvent(writer); });
        }

        public bool Write(System.Windows.Documents.FixedPage page)
        {
            // Prints one FixedPage with the current ticket, without page masking.
            return PrinterUtility.OutputPrinter(
                this._printQueue,
                this._ticekt.InternalObject as PrintTicket,
                page,
                (writer) => { this.SyncWritingEvent(writer); });
        }

        public bool Write(System.Windows.Documents.FixedPage page, Obtato.CommonApp.Print.Window.PrintCancelDialog dialog)
        {
            return PrinterUtility.OutputPrinter(
                this._printQueue,
                this._ticekt.InternalObject as PrintTicket,
                page,
                dialog,
                (writer) => { this.SyncWritingEvent(writer); });
        }

        public Func<bool?> WriteAsync(OutputDocument document)
        {
            // The function returned by PrinterUtility.OutputPrinterAsync is handed back unchanged;
            // events are wired as for the synchronous writes.
            return PrinterUtility.OutputPrinterAsync(
                this._printQueue,
                this._ticekt.InternalObject as PrintTicket,
                IWriterUtil.PageMask(this, document),
                (writer) => { this.SyncWritingEvent(writer); });
        }

        public Func<bool?> WriteAsync(OutputDocument document, Obtato.CommonApp.Print.Window.PrintCancelDialog dialog)
        {
            return PrinterUtility.OutputPrinterAsync(
                this._printQueue,
                this._ticekt.InternalObject as PrintTicket,
                IWriterUtil.PageMask(this, document),
                dialog,
                (writer) => { this.SyncWritingEvent(writer); });
        }

        public void OpenProperty()
        {
            try
            {
                // The ticket is converted to a DEVMODE for the driver dialog, and the edited
                // DEVMODE is converted back. The new ticket replaces the old one only after every
                // step succeeds. On any exception the previous settings stay and the error is only
                // logged.
                var pDevMode = DEVMODE.ConvertFromPrintTicket(this._printQueue, this._ticekt.InternalObject as PrintTicket);
                PrinterUtility.OpenPrinterDialog(this._printQueue, ref pDevMode);
                this._ticekt.InternalObject = pDevMode.GetPrintTicket(this._printQueue.FullName);
            }
            catch (Exception exception)
            {
                Logger.Error("", exception);
            }
        }

        /// <param name="hWnd">所有者ウィンドウハンドル</param>
        public void OpenProperty(IntPtr hWnd)
        {
            try
            {
                var pDevMode = DEVMODE.ConvertFromPrintTicket(this._printQueue, this._ticekt.InternalObject as PrintTicket);
                // Same round trip as above, with the dialog owned by the window hWnd.
                PrinterUtility.OpenPrinterDialog(this._printQueue, ref pDevMode, hWnd);
                this._ticekt.InternalObject = pDevMode.GetPrintTicket(this._printQueue.FullName);
            }
            catch (Exception exception)
            {
                Logger.Error("", exception);
            }
        }

        public void SetOutputDeviceInfo(IOutputDeviceInfo deviceifo)
        {
            // Only a PrintTicketInfo is accepted; any other IOutputDeviceInfo, or null, leaves the
            // current settings. The instance itself is stored, so later changes to it affect this
            // printer.
            var ticketInfo = deviceifo as PrintTicketInfo;
            if (ticketInfo != null)
            {
                this._ticekt = ticketInfo;
            }
        }

        public void SetOutputDeviceInfo(string serializedObject)
        {
            try
            {
                // A string that cannot be decoded is logged, and the previous ticket is kept.
                PrintTicketInfo info = new PrintTicketInfo(serializedObject);
                this._ticekt = info;
            }
            catch (Exception exception)
            {
                Logger.Error("", exception);
            }
        }

        /// <summary>
        /// Process-wide cache of printer writers. It is filled on the first enumeration of
        /// GetWriters and never refreshed, so printers added later are not listed.
        /// </summary>
        private static IList<IWriter> _writers;

        public static IEnumerable<IWriter> GetWriters()
        {
            // GetWriters is an iterator, so this check and the list building run on the first
            // MoveNext, not when GetWriters is called.
            if (XpsPrinter._writers == null)
            {
                XpsPrinter._writers = new List<IWriter>();

                foreach (PrintQueue queue in PrinterUtility.GetPrinters())
                {
                    // Shows a message naming the printer that cannot be used, owned by the
                    // application's main window.
                    Action<string> collectErrorAction = (name) =>
                    {
                        System.Windows.MessageBox.Show(System.Windows.Application.Current.MainWindow,
                            name + "は操作できません",
                            Obtato.CommonApp.Print.Window.PrintControlBase.DialogTitle,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    };

                    // A queue is skipped, with the message shown, when it has no default ticket.
                    // It is also skipped when reading the ticket or constructing the XpsPrinter
                    // throws, for instance when its driver or port cannot be read.
                    try
                    {
                        // 取得できない場合もあるの
                        if (queue.DefaultPrintTicket == null)
                        {
                            collectErrorAction(queue.FullName);
                            continue;
                        }

                        XpsPrinter._writers.Add(new XpsPrinter(queue));

                    }
                    catch (Exception exception)
                    {
                        Logger.Error("", exception);
                        collectErrorAction(queue.FullName);
                    }
                }
            }
            foreach (var writer in XpsPrinter._writers)
            {
                yield return writer;
            }
        }

        /// <summary>
        /// Forwards each of the writer's three events to the matching On method.
        /// </summary>
        private void SyncWritingEvent(XpsDocumentWriter writer)
        {
            writer.WritingCancelled += (sender, args) => { this.OnWritingCancelled(args); };
            writer.WritingCompleted += (sender, args) => { this.OnWritingCompleted(args); };
            writer.WritingProgressChanged += (sender, args) => { this.OnWritingProgressChanged(args); };
        }

        #region IWriter Event
        public event WritingCancelledEventHandler WritingCancelled;

        public event WritingCompletedEventHandler WritingCompleted;

        public event WritingProgressChangedEventHandler WritingProgressChanged;

        /// <summary>
        /// Raises the event with this printer as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        public void OnWritingCancelled(WritingCancelledEventArgs args)
        {
            if (this.WritingCancelled != null)
            {
                this.WritingCancelled(this, args);
            }
        }

        public void OnWritingCompleted(WritingCompletedEventArgs args)
        {
            if (this.WritingCompleted != null)
            {
                this.WritingCompleted(this, args);
            }
        }

        public void OnWritingProgressChanged(WritingProgressChangedEventArgs args)
        {
            if (this.WritingProgressChanged != null)
            {
                this.WritingProgressChanged(this, args);
            }
        }
        #endregion
    }

}
