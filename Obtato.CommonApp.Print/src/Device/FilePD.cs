/*
 * FilePD writes text handed to it by the layout code into a file as delimited lines, and ignores
 * lines, rectangles and bitmaps. It reports zero for paper size, printable area and bands, and its
 * coordinate conversions change nothing, so output follows text order rather than position.
 * Settings arrive as FilePDData through SetDeviceData, from the constructor or later.
 * BeginDocument must run before any text is written, since it creates the file and the writer that
 * putText uses. EndDocument closes the writer and uses the optional dialog manager's cancel state
 * to decide whether to keep the file.
 */
using System;
using System.Text;
using System.IO;
using Obtato.CommonApp.Print.canceldlg;
using Obtato.CommonApp.Print.Frame;
using System.Drawing;

namespace Obtato.CommonApp.Print.Device
{
    /// <summary>
    /// Settings for file output: the target path and the separator and quote flags that are written
    /// after each field.
    /// </summary>
    public class FilePDData : IDeviceData
    {
        /// <summary>
        /// Path that BeginDocument deletes and recreates, and that EndDocument and DeleteOutFile
        /// may delete.
        /// </summary>
        public String filename;
        /// <summary>
        /// Each flag that is set adds its text after every line, in the order quote, comma, space,
        /// tab. Several can be set at once.
        /// </summary>
        public bool   useComma;
        public bool   useQuotation;
        public bool   useSpace;
        public bool   useTab;
    }
	//FILE出力デバイス
    public class FilePD : OutputDevice, IDisposable
    {
        protected string    filename;
        protected string    title;
        protected bool      useComma;
        protected bool      useQuotation;
        protected bool      useSpace;
        protected bool      useTab;
        /// <summary>
        /// Created by BeginDocument and wrapped by ostream. Disposing the StreamWriter closes this
        /// stream too, because the writer owns it by default.
        /// </summary>
        protected FileStream file;
        /// <summary>
        /// Running count of line breaks passed to the dialog manager. Only the constructor sets it
        /// to 0, so it keeps counting across documents on the same instance.
        /// </summary>
        protected int       linecnt;
        /// <summary>
        /// Taken from the dialog manager in BeginDocument. It stays null without a manager, and
        /// then AbortProcedure does nothing.
        /// </summary>
        protected PdAbortProc abortproc;
        /// <summary>
        /// Null before BeginDocument and after EndDocument, Dispose or DeleteOutFile. putText needs
        /// it open.
        /// </summary>
        protected StreamWriter  ostream;
        protected PrintCancelDialogManager dlgM;

        protected void setFileName(string fname)
        {
            filename = fname;
        }
        protected void setTitle(string title)
        {
            this.title = title;
        }
        //文字列の書き出し
        protected void putText(string text)
        {
            // A failed write closes the document with exeprint false, which may delete the file
            // when a dialog manager is present, and then rethrows.
            try
            {
                ostream.Write(text);
            }
            catch (Exception ex)
            {
                EndDocument(false);
                throw ex;
            }
        }

        //改行対応
        public override void DrawText(FrameRectangle frame, string text, frTextProperty prop)
        {
            // Null text writes nothing and also skips the abort procedure.
            if (text == null)
            {
                return;
            }
            // CRLF, CR and LF are each treated as a single line break.
            string[] texts = text.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            // Example with only useComma set, given "a\r\nb": it writes "a," then CRLF with
            // linecnt 1, then "b,". The final CRLF depends on linefeed and isputlf. An empty
            // string still yields one empty line, so its separators are written.
            for ( int i = 0 ; i < texts.Length ; i++ )
            {
                string curText = texts[i];
                // Embedded quotes are doubled in quoted output, so a"b is written as "a""b".
                if (this.useQuotation)
                {
                    putText("\"");
                    curText = curText.Replace("\"", "\"\"");
                }
                putText(curText);
                if (this.useQuotation)
                {
                    putText("\"");
                }
                if (this.useComma)
                {
                    putText(",");
                }
                if (this.useSpace)
                {
                    putText(" ");
                }
                if (this.useTab)
                {
                    putText("\t");
                }
                // CRLF is written between split lines. After the last line it is written only when
                // the property asks for a line feed and isputlf is set.
                if ( (i != texts.Length-1) || prop.linefeed && this.isputlf)
                {
                    putText("\r\n");
                    //１行出力
                    if (this.dlgM != null)
                    {
                        this.dlgM.OneBlockLayoutedAction(this, this.linecnt = this.linecnt + 1);
                    }
                }
            }
            AbortProcedure();
        }
        public override void DrawLine(int sx, int sy, int ex, int ey, frLineProperty prop)
        {
            AbortProcedure();
        }
        public override void DrawRectangle(FrameRectangle rect, frRectProperty prop)
        {
            AbortProcedure();
        }

        public override void DrawBitMap(FrameRectangle frame, Bitmap image, PrintMode mode)
        {
            AbortProcedure();
        }

        //最大領域は０
        public override int MaxHeight()
        {
            // File output has no page height, so the layout gets 0 here and zero-sized areas
            // below.
            return 0;


        }
        public override string PrinterName()
        {
            return "";
        }
        public override string DocumentTitle()
        {
            return title;
        }
        public override void MaxPrintableArea(FrameRectangle band)
        {
            band.Configure(0, 0, 0, 0);
        }

        public override bool IsAbort()
        {
            // With no manager, the device never reports a cancel or abort.
            if ( this.dlgM == null )
            {
                return false;
            }
            return dlgM.IsSelectCancel();
        }
        public override bool IsInfinityBandDevice()
        {
            return true;
        }
        public override bool IsVirtualSpaceDevice()
        {
            return true;
        }
        public override bool IsUseBandDevice()
        {
            return false;
        }
        public override void SetPrinter(string prn)
        {
        }
        public override void SetPrinterOrientation(RW.Orientation num)
        {
        }
        public override void SetDeviceData(IDeviceData data)
        {
            FilePDData lData = data as FilePDData;
            // Data of any other type is ignored, and the earlier settings stay as they were.
            if ( lData == null )
                return;
            setFileName(lData.filename);
            this.useComma = lData.useComma;
            this.useQuotation = lData.useQuotation;
            this.useSpace = lData.useSpace;
            this.useTab = lData.useTab;
        }
        /// <summary>
        /// All flags start false, so without data each line is written bare, with no quotes or
        /// separators.
        /// </summary>
        public FilePD(object wnd, FilePDData data, PrintCancelDialogManager dlg)
        {
            this.dlgM = dlg;
            this.abortproc = null;
            filename = null;
            title = null;
            ostream = null;
            useComma = false;
            useQuotation = false;
            useSpace = false;
            useTab = false;	// デフォルトはカンマ、スペース指定なし
            file = null;
            linecnt = 0;
            if ( data != null)
            {
                SetDeviceData(data);
            }
        }

        /// <summary>
        /// Closes the writer and, through it, the file, but never deletes the file. A second call
        /// does nothing because ostream is set to null.
        /// </summary>
        public void Dispose()
        {
            if (ostream != null)
            {
                ostream.Dispose();
            }
            ostream = null;
        }

        public static bool IsFilePDDevice(OutputDevice device)
        {
            // Only an exact FilePD matches; a null device throws.
            return device.GetType() == typeof(FilePD);
        }

        /// <summary>
        /// Any existing file is replaced. Text is encoded with code page 932.
        /// </summary>
        public override void BeginDocument(string titlename, int num)
        {
            setTitle(titlename);
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            this.file = File.Create(filename);
            this.ostream = new StreamWriter(this.file, Encoding.GetEncoding(932));
            // The abort procedure is fetched only when a manager exists.
            if (dlgM != null)
            {
                this.abortproc = this.dlgM.AbortProc();
            }
        }
        /// <summary>
        /// The file is deleted when output ends without printing and without a cancel, or when a
        /// cancel was chosen and the manager reports an abort.
        /// </summary>
        public override void EndDocument(bool exeprint)
        {
            // The writer is closed first, because the file cannot be deleted while the writer
            // still holds it open.
            ostream.Dispose();
            ostream = null;
            //キャンセルなので削除
            if ((!exeprint && dlgM != null && !dlgM.IsSelectCancel()) ||
                (dlgM != null && dlgM.IsSelectCancel() && dlgM.IsAbort()))
            {
                // With no manager the file is always kept, whatever exeprint is. After a cancel
                // the manager does not report as an abort, the file is kept too.
                File.Delete(filename);
            }
            //PrintCanceDialogManager may use this info for warning of canceling.
            if ((!exeprint && dlgM != null && !dlgM.IsSelectCancel()))
            {
                dlgM.NoPrintAction();
            }
        }
        public override void StartPrint()
        {
        }
        public override void EndPrint()
        {
        }

        //中途で破棄する場合に使われるみたい。。。
        public void DeleteOutFile()
        {
            // The writer is disposed before the stream and both are set to null, so a later
            // Dispose or EndDocument finds nothing open here.
            if (ostream != null)
            {
                ostream.Dispose();
                ostream = null;
            }
            if (this.file != null)
            {
                this.file.Dispose();
                this.file = null;
            }
            // The path is deleted even if BeginDocument never opened it.
            File.Delete(this.filename);
        }

        //１行ごとの最後にＣＲ／ＬＦを吐かせる
        public override void OneBlockLayouted()
        {
            // The CRLF depends on isputlf, but the block is always counted. With isputlf false,
            // three blocks raise linecnt by 3 and write no breaks.
            if (this.isputlf)
            {
                putText("\r\n");
            }
            //１行出力
            if (this.dlgM != null)
            {
                this.dlgM.OneBlockLayoutedAction(this, this.linecnt = this.linecnt + 1);
            }
        }

        public override void BeginPage(int num, bool flg)
        {
        }
        public override bool FinishPage()
        {
            // With no manager, every page finishes.
            if ( this.dlgM == null)
                return true;
            return (!this.dlgM.IsSelectCancel());
        }

        public override void GetNextBand(FrameRectangle band)
        {
            band.Configure(0, 0, 0, 0);
        }

        //バンドを取得する
        public override void GetLayoutBand(FrameRectangle rect)
        {
            rect.Configure(0, 0, 0, 0);

        }

        public override FrameSize PaperSizeUnitBase()
        {
            return new FrameSize(0, 0);
        }

        /// <summary>
        /// These conversions leave their targets unchanged, and CheckBaseUnit returns its input, so
        /// no positions are scaled.
        /// </summary>
        public override void ConvertFramePoint(ref FramePoint to, FramePoint from)
        {
            return;
        }
        public override void ConvertFrameRect(FrameRectangle to, FrameRectangle from)
        {
            return;
        }
        public override void AntiConvertFrameRect(FrameRectangle to, FrameRectangle from)
        {
            return;
        }
        public override int CheckBaseUnit(int num)
        {
            return num;
        }

        /// <summary>
        /// The manager's procedure is called with a zero handle and code 0 after each draw call.
        /// </summary>
        public void AbortProcedure()
        {
            if ( this.abortproc != null )
            {
                this.abortproc(IntPtr.Zero, 0);
            }
        }
    }

}
