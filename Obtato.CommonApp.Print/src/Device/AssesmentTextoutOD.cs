/*
 * Writes a layout's text to a file instead of starting a print job. BeginDocument opens the
 * printer DC only to read its resolution and size metrics, then recreates the output file and
 * opens a code page 932 writer on it. DrawText writes each line of text, optionally wrapped in
 * double quotes and followed by the mark string. OneBlockLayouted adds a newline after each block,
 * and FinishPage adds a form feed after each page. Line, rectangle and bitmap calls write nothing.
 * EndDocument closes the writer and deletes the file when the document was not printed, or when it
 * was cancelled and aborted.
 */
using System;
using System.IO;
using Obtato.CommonApp.Print.Win32Wrapper;
using System.Drawing;
using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print.Device
{
    /// <summary>
    /// 査定レポートのテキストアウトを行うプリントデバイス用のデータクラス
    /// </summary>
    public class AssesmentTextoutData : IDeviceData
    {
        /// <summary>
        /// 出力ファイル名
        /// </summary>
        public string filename;
        /// <summary>
        /// 出力先パス名
        /// </summary>
        public string pathname;
        /// <summary>
        /// 各テキストの最後尾に加えるマーク文字列
        /// </summary>
        public string markchar;
        /// <summary>
        /// テキストの"囲いフラグ
        /// </summary>
        public bool useQuotation;
    }
    /// <summary>
    /// 査定レポートのテキストアウトを行う機能を持ったプリントデバイス
    /// </summary>
    public class AssesmentTextoutOD : PrintDevice
    {
        //********************************************************************************
        // Member attributes
        //********************************************************************************
        /// <summary>
        /// 出力ファイル名
        /// </summary>
        protected string outputFileName;
        /// <summary>
        /// 各テキストの最後尾に加えるマーク文字列
        /// </summary>
        protected string markchar;
        /// <summary>
        /// テキストの"囲いフラグ
        /// </summary>
        protected bool useQuotation;
        /// <summary>
        /// 文字出力ファイル
        /// </summary>
        protected FileStream file;
        /// <summary>
        /// 文字出力ストリーム
        /// </summary>
        protected StreamWriter ostream;

        //********************************************************************************
        // protected methods
        //********************************************************************************
        /// <summary>
        /// ファイル出力
        /// </summary>
        /// <param name="text">書き出し対象文字列</param>
        protected void putText(string text)
        {
            // ostream stays null until BeginDocument creates the file and is set back to null in
            // EndDocument, so text can only be written between those two calls.
            ostream.Write(text);
        }

        //********************************************************************************
        // Constructor/Destructor
        //********************************************************************************
        public AssesmentTextoutOD(IntPtr hWnd, AssesmentTextoutData data, Obtato.CommonApp.Print.canceldlg.PrintCancelDialogManager dlgM) : base(hWnd, dlgM)
        {
            //存在しない場合のデフォルト値
            this.outputFileName = null;
            this.markchar = null;
            this.useQuotation = false;
            this.file = null;
            this.ostream = null;

            // With null data, outputFileName stays null, and BeginDocument throws
            // InvalidOperationException after it has read the device metrics.
            if (data != null)
            {
                // Path.Combine joins the folder and the file name, e.g. pathname "C:\out" and
                // filename "a.txt" give "C:\out\a.txt". A rooted filename replaces pathname
                // entirely, and a null argument throws ArgumentNullException.
                this.outputFileName = Path.Combine(data.pathname,data.filename);
                this.markchar = data.markchar;
                this.useQuotation = data.useQuotation;
            }
        }
        //********************************************************************************
        // Abstract methods of PrintDevice
        //********************************************************************************
        //--------------------------------------------------------------------------------
        /// <summary>
        /// このデバイスがAssesmentTextoutOD型かどうかを判定する
        /// </summary>
        /// <param name="pd">判定対象オブジェクト</param>
        /// <returns>trueはassesmentTextoutOD,falseはそれ以外</returns>
        //--------------------------------------------------------------------------------
        public static bool IsAssesmentTextoutOD(OutputDevice pd)
        {
            // Compares the exact type, so a subclass of AssesmentTextoutOD returns false, and a
            // null pd throws NullReferenceException.
            return (pd.GetType() == typeof(AssesmentTextoutOD));
        }
        public override void BeginDocument(string str, int num)
        {
            setTitle(str);

            //assesmentTextoutでは印刷ジョブは発行しない。査定分析がDPI600を要求しているため
            //無理に発効しても印刷に失敗するため
            this.hdcExec = getPrinterDC();

            // One DC serves as both the execution DC and the metrics DC. No print job is started
            // on it; it is only queried with GetDeviceCaps and is disposed in EndDocument.
            this.hdcHypo = hdcExec;
            // An invalid handle means the printer DC could not be obtained. The message is shown
            // first, then the exception stops the document before any file is touched.
            if (hdcExec.IsInvalid)
            {
                dispErrorMessage(PD_NOTFOUND_DRIVER);
                throw new System.SystemException("指定したプリンターのドライバーが見つかりませんでした。");
            }
            //解像度情報を書き込み
            dpi = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSY);
            // dpi holds the vertical logical resolution and dpi_h the horizontal one. HORZSIZE and
            // VERTSIZE are the physical size in millimetres, and HORZRES and VERTRES are the size
            // in pixels.
            dpi_h = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSX);
            horzsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZSIZE);
            horzres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZRES);
            vertsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTSIZE);
            vertres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTRES);

            // The file name is checked only here, so a device built with null data fails at
            // document start rather than at construction.
            if (outputFileName == null)
            {
                throw new InvalidOperationException("outputFileNameが指定されていません。");
            }

            // Any file already at the path is removed and recreated, so each document starts from
            // an empty file.
            if (File.Exists(outputFileName))
            {
                File.Delete(outputFileName);
            }

            file = File.Create(outputFileName);
            // Code page 932 is the Windows Japanese code page; all text passed to putText is
            // encoded with it.
            ostream = new StreamWriter(file, System.Text.Encoding.GetEncoding(932));

        }

        public override void EndDocument(bool execprint)
        {
            // Disposing the writer flushes the buffered text and also closes the FileStream it
            // wraps, which lets the file be deleted right after.
            ostream.Dispose();
            ostream = null;
            // && binds tighter than ||, so the file is deleted in two cases: not printed with
            // cancel not selected, or cancel selected with abort set. A normal finish with
            // execprint true and no cancel keeps the file.
            if (execprint == false && cDialogIsSelectCancel() == false ||
                cDialogIsSelectCancel() == true && cDialogIsAbort() == true)
            {
                File.Delete(outputFileName);
            }

            // Releases the printer DC from BeginDocument. hdcHypo was assigned the same object, so
            // it is not disposed separately.
            hdcExec.Dispose();
        }

        public override void BeginPage(int page, bool canCancel)
        {
            // Once cancel is selected, later pages no longer update nowpage or notify the dialog.
            // canCancel is ignored, and true is always passed.
            if (cDialogIsSelectCancel() == false)
            {
                this.nowpage = page;
                cDialogBeginPageAction(nowpage, true);
            }
        }

        public override bool FinishPage()
        {
            // A form feed separates the pages in the text. A false result tells the caller that
            // cancel was selected.
            putText("\f");
            return (cDialogIsSelectCancel() == false);
        }

        public override void OneBlockLayouted()
        {
            //1Blockが終了するたびに改行コードいれる
            putText("\n");
        }

        public override void DrawText(FrameRectangle frame, string text, frTextProperty prop)
        {
            // Null or empty text writes nothing, and AbortProcedure is skipped as well.
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            // CRLF, CR and LF are each treated as a single line break. Each line is written as its
            // own line.
            string[] lines = text.Split(new string[]{"\r\n", "\r", "\n"}, StringSplitOptions.None);
            // Example: text "a\r\nb" with useQuotation true and markchar "," writes "a", then
            // "\n", then "b", with no newline after the last line. Line ends between blocks come
            // from OneBlockLayouted.
            for(int i = 0; i< lines.Length; i++)
            {
                //1行ずつに分解して出力する
                string useline = lines[i];

                //クォートさせる
                if (this.useQuotation)
                {
                    putText(@"""");
                    // Embedded double quotes are doubled, so x"y is written as "x""y" inside the
                    // surrounding quotes.
                    useline = useline.Replace(@"""", @"""""");
                }

                putText(useline);
                if (useQuotation)
                {
                    putText(@"""");
                }
                // markchar is added after every line, including empty ones, whether or not quoting
                // is on.
                if (markchar != null)
                {
                    putText(markchar);
                }
                //テキストの終端行でなかったら改行コードを入れる
                if(i != lines.Length-1)
                {
                    putText("\n");
                }
            }

            // Each draw call ends with the base class's AbortProcedure, including the non-text
            // calls below.
            AbortProcedure();
        }

        /// <summary>
        /// Lines, rectangles and bitmaps produce no output in the text file; only AbortProcedure
        /// runs.
        /// </summary>
        public override void DrawLine(int startx, int starty, int endx, int endy, Obtato.CommonApp.Print.Frame.frLineProperty prop)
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

        public override bool IsAbort()
        {
            // Without a cancel dialog manager the device never reports abort. Otherwise, abort
            // means cancel was selected in the dialog.
            if (this.dlgM == null)
                return false;
            return this.dlgM.IsSelectCancel();
        }
    }
}
