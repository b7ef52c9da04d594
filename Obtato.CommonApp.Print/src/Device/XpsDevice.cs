/*
 * Turns the metafile pages collected by the EmfDevice base into an XPS file. It prints them to a
 * local print queue whose port and driver match the XPS Document Writer names, with the output
 * redirected to XpsFileName. The static constructor builds the driver and port name matchers and
 * shares them with XpsNames, which XpsWriterName and the nested classes use to find that queue.
 * BeginDocument fixes the target path, and EndDocument prints one page per metafile, sets
 * XpsWritten and deletes the metafiles. PrinterSetting converts a captured ANSI DEVMODE to its
 * wide form for the job.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using log4net;
using Obtato.CommonApp.Print.canceldlg;
using Obtato.CommonApp.Print.RW;

namespace Obtato.CommonApp.Print.Device
{
    public class XpsDevice : EmfDevice
    {
        /// <summary>
        /// Set only after pd.Print returns for a found writer queue; PdfDevice reads it to decide
        /// whether to convert.
        /// </summary>
        protected bool XpsWritten;

        internal static readonly XpsNames XpsDriverName;
        internal static readonly XpsNames XpsPortName;

        /// <summary>
        /// Full name of the first local queue whose port and driver compare equal to the name
        /// matchers, using MultipleStringEquation's equality with the candidates listed below. Null
        /// when no such queue exists, in which case EndDocument prints nothing.
        /// </summary>
        public static string XpsWriterName
        {
            get
            {
                return
                    (from queue in new LocalPrintServer().GetPrintQueues()
                     where
                         queue.QueuePort.Name == XpsPortName &&
                         queue.QueueDriver.Name == XpsDriverName
                     select
                         queue.FullName).FirstOrDefault();
            }
        }

        /// <summary>
        /// The same instances go into the static fields and into XpsNames.driver and XpsNames.port,
        /// so XpsWriterName and CurrentStringCommon filter queues by identical matchers.
        /// </summary>
        static XpsDevice()
        {
            var driverName = new XpsDocumentWriterDriverName();
            XpsDriverName = driverName;
            XpsNames.driver = driverName;
            var portName = new XpsDocumentWriterPortName();
            XpsPortName = portName;
            XpsNames.port = portName;
        }

        protected string XpsFileName { get; set; }
        protected string XpsDocumentName { get; set; }

        public XpsDevice(IntPtr hWnd, CancelDialogManager cancelDlg, ReportWriterInfo info)
            : base(hWnd, cancelDlg)
        {
        }

        /// <summary>
        /// Exact type test, so a PdfDevice returns false here.
        /// </summary>
        public static bool IsXpsDevice(OutputDevice od)
        {
            return od != null && od.GetType() == typeof(XpsDevice);
        }

        public override void BeginDocument(string str, int num)
        {
            // Only an unset path opens the dialog; PdfDevice sets a temp path first, so its users
            // never see this one.
            if (string.IsNullOrEmpty(XpsFileName))
            {
                var sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.AddExtension = true;
                sfd.OverwritePrompt = true;
                sfd.DefaultExt = ".xps";
                sfd.Filter = "Xps File|*.xps";

                var owner = new Win32Window() { Handle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle };
                if (sfd.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    XpsFileName = sfd.FileName;
                } else
                {
                    throw new ApplicationException("ユーザーによりキャンセルされました。");
                }
            }

            base.BeginDocument(str, num);
        }

        public override void EndDocument(bool execprint)
        {
            try
            {
                base.EndDocument(execprint);

                // With execprint false no XPS is written, but the finally block still deletes the
                // metafiles.
                if (!execprint)
                    return;

                if (string.IsNullOrEmpty(XpsFileName) || MetaFileNames.Count < 1)
                {
                    throw new ArgumentException("XpsFileNameまたはMetaFileNamesが指定されていません。");
                }

                using (var pd = new PrintDocument())
                {
                    // StandardPrintController prints without the progress dialog that
                    // PrintDocument shows by default.
                    pd.PrintController = new StandardPrintController();

                    var xpswriter = XpsWriterName;
                    if (!string.IsNullOrEmpty(xpswriter))
                    {
                        // Must run before Print, because it sets the queue, the print-to-file path
                        // and the GUID job name that waitXSPWrite looks for.
                        PrinterSetting(pd, xpswriter);

                        // Advanced once here so that Current is the first file when the first page
                        // prints. The lambda captures this local variable, so each page sees the
                        // position the previous page left. With three files, pages one and two see
                        // MoveNext return true and page three sees false, which ends the job.
                        var enumerator = MetaFileNames.GetEnumerator();
                        enumerator.MoveNext();
                        pd.PrintPage += (sender, ev) =>
                            {
                                using (var metafile = new System.Drawing.Imaging.Metafile(enumerator.Current))
                                {
                                    ev.Graphics.DrawImage(metafile, 0, 0);
                                    ev.HasMorePages = enumerator.MoveNext();
                                }
                            };
                        pd.Print();

                        XpsWritten = true;
                    }
                }
            }
            finally
            {
                // 使った一時ファイルを削除する。
                if (MetaFileNames != null)
                {
                    // Runs after success, early return or exception, so the metafiles are removed
                    // in every case once printing is over.
                    MetaFileNames.ForEach(file => StaticUtil.DeleteFile(file));
                }
            }
        }

        private void PrinterSetting(PrintDocument Document, string xpsPrinter)
        {
            Document.PrinterSettings.PrinterName = xpsPrinter;
            Document.PrinterSettings.PrintToFile = true;
            Document.PrinterSettings.PrintFileName = XpsFileName;
            // A fresh GUID per job gives waitXSPWrite a name it can match to this spool job.
            Document.DocumentName = (XpsDocumentName = Guid.NewGuid().ToString());
            
            // The source buffer is handled as an ANSI DEVMODE with 32-byte device and form names.
            // The destination widens both names to 64-byte UTF-16, so every later field shifts by
            // 32 bytes after the device name and by 64 bytes after the form name.
            if (devmode_inputed)
            {
                IntPtr srcPtr = devmode.devmode.bufferPtr;
                Func<uint, IntPtr> srcadd = add => new IntPtr(srcPtr.ToInt64() + add);
                // The short at offset 36 marks where the fixed fields end and driver-private data
                // begins; adding 64 gives that point in the widened copy.
                var srcofOffsetdmDuplex = (uint)(short)Marshal.PtrToStructure(srcadd(36), typeof(short));
                var dstOffsetOfdmSpecVersion = srcofOffsetdmDuplex + 32 + 32;

                var srcdmDriverExtra = (uint)(short)Marshal.PtrToStructure(srcadd(38), typeof(short));
                
                // Example: with 156 at offset 36 and no driver extra, 220 bytes are allocated.
                // Source bytes 0-31 become 0-63, 32-69 become 64-101, 70-101 become 102-165, and
                // 102-155 become 166-219.
                var dstPtr = Marshal.AllocHGlobal((int)(dstOffsetOfdmSpecVersion + srcdmDriverExtra));
                // copy time
                try
                {
                    IntPtr destPtr = dstPtr;
                    Func<uint, IntPtr> dstadd = add => new IntPtr(destPtr.ToInt64() + add);
                    {
                        var deviceName = Marshal.PtrToStringAnsi(srcadd(0));
                        var deviceNameBytes = Encoding.Unicode.GetBytes(deviceName);
                        // Zeroing first leaves the name null-terminated and clears the rest of the
                        // 64-byte slot.
                        Win32Wrapper.Kernel32Wrapper.ZeroMemory(dstadd(0), 64);
                        Marshal.Copy(deviceNameBytes, 0, dstadd(0), deviceNameBytes.Length);
                    }
                    // The 38 bytes between the two names move unchanged, landing 32 bytes later.
                    Win32Wrapper.Kernel32Wrapper.CopyMemory(dstadd(64), srcadd(32), 38);
                    {
                        var formName = Marshal.PtrToStringAnsi(srcadd(70));
                        var formNameBytes = Encoding.Unicode.GetBytes(formName);
                        Win32Wrapper.Kernel32Wrapper.ZeroMemory(dstadd(102), 64);
                        Marshal.Copy(formNameBytes, 0, dstadd(102), formNameBytes.Length);
                    }

                    Win32Wrapper.Kernel32Wrapper.CopyMemory(
                        dstadd(64 + 38 + 64),
                        srcadd(32 + 38 + 32),
                        srcofOffsetdmDuplex - (32 + 38 + 32));
                    // Driver-private bytes follow the fixed fields, so they move from the source
                    // size offset to the widened one.
                    if (srcdmDriverExtra != 0)
                    {
                        Win32Wrapper.Kernel32Wrapper.CopyMemory(dstadd(dstOffsetOfdmSpecVersion), srcadd(srcofOffsetdmDuplex),
                                           srcdmDriverExtra);
                    }

                    // Writes the widened size into the field at destination 68, which the 38-byte
                    // copy brought over from source 36 still holding the narrow value.
                    Marshal.StructureToPtr((short)dstOffsetOfdmSpecVersion, dstadd(64 + 2 + 2), false);

                    Document.PrinterSettings.SetHdevmode(dstPtr);
                }
                finally
                {
                    // Freed after SetHdevmode, and also when a copy throws.
                    Marshal.FreeHGlobal(dstPtr);
                }
            }
        }

        /// <summary>
        /// Base for the two name matchers. Both subclasses share driver and port, so one queue
        /// query can test both at once.
        /// </summary>
        internal abstract class XpsNames : MultipleStringEquation
        {
            internal static MultipleStringEquation driver { get; set; }
            internal static MultipleStringEquation port { get; set; }

            /// <summary>
            /// Returns the projection of the first local queue whose port and driver match the
            /// shared matchers, or null when none does.
            /// </summary>
            protected string CurrentStringCommon(Func<PrintQueue, string> result)
            {
                return
                    (from queue in new LocalPrintServer().GetPrintQueues()
                     where
                         queue.QueuePort.Name == port &&
                         queue.QueueDriver.Name == driver
                     select
                         result(queue)).FirstOrDefault();
            }
        }

        internal class XpsDocumentWriterDriverName : XpsNames
        {
            /// <summary>
            /// Accepted driver names; the inline comments tie each one to a spooler setup.
            /// </summary>
            protected override IEnumerable<string> Candidate()
            {
                yield return "Microsoft XPS Document Writer";  // XPスプールとの組み合わせで実行されるべきドライバ名
                yield return "Microsoft XPS Document Writer v4"; // RAWプリンタとの組み合わせで実行されるべきドライバ名
            }

            protected override string CurrentString()
            {
                // Reports the driver name actually installed on the matching queue.
                return CurrentStringCommon(que => que.QueueDriver.Name);
            }
        }

        internal class XpsDocumentWriterPortName : XpsNames
        {
            protected override IEnumerable<string> Candidate()
            {
                yield return "XPSPort:"; // RAWプリンタとの組み合わせで実行されるポート名
                yield return "PORTPROMPT:"; // XPスプールとの組み合わせで実行されるポート名
            }

            protected override string CurrentString()
            {
                // Reports the port name actually used by the matching queue.
                return CurrentStringCommon(que => que.QueuePort.Name);
            }
        }
        /// <summary>
        /// Lets a raw window handle serve as the owner of the save dialogs.
        /// </summary>
        internal class Win32Window : System.Windows.Forms.IWin32Window
        {
            public IntPtr Handle { get; set; }
        }
    }
}
