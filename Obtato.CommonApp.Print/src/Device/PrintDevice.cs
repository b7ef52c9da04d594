/*
 * Draws report pages on a Windows printer, or into a metafile, through GDI calls: lines, hatched
 * rectangles, bitmaps and Shift_JIS text, with alignment, letter spacing and narrowed fonts.
 * BeginDocument opens the device contexts, reads the printer's size, resolution and dpi, selects
 * default drawing objects and starts the print job. BeginPage and FinishPage then frame each page,
 * and EndDocument ends or aborts the job and releases the contexts. Output always goes to hdcExec,
 * while text is measured on hdcHypo; both point at the same printer context unless useMetafile is
 * set. Any drawing call is skipped once device_error is set, and most calls end by running the
 * cancel dialog's abort callback.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Printing;
using System.Linq;
using System.Xml.Linq;
using Obtato.CommonApp.Print.canceldlg;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.RW;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print.xml;
using Orientation = Obtato.CommonApp.Print.RW.Orientation;

namespace Obtato.CommonApp.Print.Device {
  /// <summary>
  /// Printer implementation of OutputDevice. MScale, BScale, papersize, hatching and the
  /// DotToBaseUnit/BaseUnittoDot conversions are not declared here and come from the base class
  /// chain.
  /// </summary>
  public class PrintDevice : OutputDevice {
    /// <summary>
    /// Error ids used as indexes into err_message by dispErrorMessage and dispErrorMessage2.
    /// </summary>
    public const int PD_OUTOF_DISKSP   = 0;
    public const int PD_NOTFOUND_DRIVER = 1;
    public const int PD_OUTOF_RESOURCE  = 2;

    /// <summary>
    /// Message texts indexed by the PD_ constants; an id outside 0 to 2 makes the lookup throw.
    /// </summary>
    static readonly string[] err_message = { "現在スプールに利用できるディスク容量が足りません。\nまたは、これ以上スプールに利用できるディスク領域がありません。\n印刷を中止します。",
                                             "指定したプリンターのドライバーが見つかりませんでした。\n印刷を中止します。",
                                             "印刷プレビューでは、1000ページを超えるページを表示することはできません。\n処理を中止します。" };

    /// <summary>
    /// Optional cancel dialog manager; it may be null, and every cDialog wrapper below checks for
    /// that before using it.
    /// </summary>
    protected PrintCancelDialogManager dlgM;
    protected IntPtr hwindow;       
    /// <summary>
    /// Set from the dialog manager in BeginDocument; dispErrorMessage shows a box only while this
    /// is non-zero.
    /// </summary>
    protected IntPtr hcanceldlg;    
    /// <summary>
    /// Filled from GetDeviceCaps HORZSIZE, in millimetres, in BeginDocument. Until then it is 0, so
    /// GetLineThickness and the dotted-line code must not run before a document has begun.
    /// </summary>
    protected int horzsize;         //物理方式でプリンタの用紙サイズを取得する。
    /// <summary>
    /// Printable width in dots (HORZRES); horzres / horzsize gives dots per millimetre, the unit
    /// used for line thickness.
    /// </summary>
    protected int horzres;          //物理方式でプリンタの解像度を取得する
    protected int vertsize;         //物理方式でプリンタの用紙サイズを取得する。
    protected int vertres;          //物理方式でプリンタの解像度を取得する。
    string title;                   //ドキュメントタイトル    
    protected string printer;       
    /// <summary>
    /// Stays false unless changed elsewhere, so this device reports itself as a banded device.
    /// </summary>
    bool infinityBand;              //[印刷経路]バンド型印刷 バンドサイズを指定
    /// <summary>
    /// Printer settings supplied through SetDeviceData; devmode_inputed tells getPrinterDC whether
    /// to merge them instead of asking the driver for defaults.
    /// </summary>
    protected PrinterDevMode devmode;
    protected bool devmode_inputed; 
    /// <summary>
    /// Orientation requested through SetPrinterOrientation; chgPrinterMode marks it as pending so
    /// getPrinterDC writes it into the DEVMODE. getPrinterDC also overwrites it with the
    /// orientation the driver reports.
    /// </summary>
    Orientation printerOrientaion;  
    bool chgPrinterMode;            
    /// <summary>
    /// Vertical logical dpi (LOGPIXELSY); ConvertV and AntiConvertV use it. dpi_h is the horizontal
    /// one (LOGPIXELSX) used by ConvertH and AntiConvertH.
    /// </summary>
    protected int dpi;              //dpiの取得
    protected int dpi_h;
    /// <summary>
    /// Set by GetLayoutBand; MaxHeight uses its height when it is non-zero.
    /// </summary>
    protected FrameRectangle printband;        //バンドの大きさ
    protected HDC hdcExec;          //物理方式で表示する
    protected HDC hdcHypo;          //仮想方式で表示する
    protected HFONT default_font;   //デフォルトフォントの取得
    protected HBRUSH default_brush; //デフォルトブラシの取得
    protected HPEN default_pen;     //デフォルトペンの取得
    /// <summary>
    /// Pattern bitmap handle behind the most recent pattern brush; each CustomBrush call disposes
    /// it first, and FreeDefaultObject disposes it with the other objects.
    /// </summary>
    protected HBITMAP selectedBitmap;//取得済みビットマップの取得
    /// <summary>
    /// True from the constructor; it makes semi-fat lines thinner and turns on the coordinate clamp
    /// in fpConv.
    /// </summary>
    protected bool isprint;             
    /// <summary>
    /// Set when StartPage or EndPage fails. Drawing methods then do nothing, IsAbort reports true
    /// and EndDocument aborts the job.
    /// </summary>
    protected bool device_error;        
    /// <summary>
    /// Turned on by CutOverText; lets the text methods shorten strings that are wider than their
    /// frame.
    /// </summary>
    bool cutOverText;                
    protected int nowpage;     
    /// <summary>
    /// When useMetafile is true, hdcExec is a metafile context and hdcHypo is the printer context.
    /// When either flag is set, fonts are also selected into hdcHypo so that text measured there
    /// uses the same font that is drawn.
    /// </summary>
    protected bool useMetafile;         
    protected bool outputMetafile;  
    protected string metaFileName;      
    /// <summary>
    /// Receives the closed metafile handle from EndDocument when useMetafile is set.
    /// </summary>
    protected IntPtr hmf;
    /// <summary>
    /// Obtained from the dialog manager in BeginDocument, registered with SetAbortProc, and also
    /// called directly by AbortProcedure after drawing calls.
    /// </summary>
    protected PdAbortProc abortproc;
    /// <summary>
    /// Code page 932 (Shift_JIS). All text is converted to these bytes before the ANSI GDI text
    /// calls, and the lead-byte checks on 0x81-0x9F and 0xE0-0xFC rely on this encoding.
    /// </summary>
    private Encoding enc = Encoding.GetEncoding(932);

    #region 狭域フォントに対応するためのフィールド
    /// <summary>
    /// narrowFontItem, together with callFromDynamicText, sends font selection through
    /// CustomFontForNarrowItem, and on its own it forces clipped output. adjustFontSizePaper makes
    /// that path shrink the font height. The other two flags are only stored and reported here.
    /// </summary>
    bool narrowFontPaper;
    bool narrowFontItem;

    bool useRequestEntryDataWithNarrowMode;
    bool adjustFontSizePaper;
    bool callFromDynamicText;
    #endregion

    /// <summary>
    /// 8x8 one-bit pattern bitmaps rebuilt in SelectDefaultObject and turned into pattern brushes
    /// by CustomBrush for the four net hatch styles.
    /// </summary>
    private Bitmap lightnethatch;
    private Bitmap nethatch;
    private Bitmap semidarkhatch;
    private Bitmap darkhatch;


    /// <summary>
    /// Runs the registered abort callback with the output context handle; it does nothing when no
    /// dialog manager supplied one.
    /// </summary>
    protected void AbortProcedure()
    {
      if (abortproc != null)
      {
        abortproc(hdcExec.Handle, 0);
      }
    }
    /// <summary>
    /// Rebuilds the pattern bitmaps and creates the default font, brush and pen from defaultForm,
    /// selecting each into hdcExec. BeginDocument, BeginPage and FinishPage call it so every page
    /// starts with these objects selected. The previous objects are freed first.
    /// </summary>
    protected void SelectDefaultObject() {
      FreeDefaultObject();

      #region デフォルトの描画パターン設定
      // Four eight-row pattern tables, one value per pixel row, consumed by createBitmap below.
      int[] lvbits = { 127, 255, 255, 255, 247, 255, 255, 255 };
      int[] hvbits = { 127, 255, 247, 255, 127, 255, 247, 255 };
      int[] hbhatch = { 119, 31, 119, 241, 119, 31, 119, 241 };
      int[] fdiagh = { 119, 221, 119, 221, 119, 221, 119, 221 };
      
	  // Marshal.Copy from an int array writes four bytes per element. The eight values therefore
	  // fill 32 bytes from Scan0, which is one value per row at the 4-byte stride of an 8-pixel,
	  // 1-bit-per-pixel bitmap.
	  Func<int[], Bitmap> createBitmap = bits =>
      {
        var t = new Bitmap(8, 8, PixelFormat.Format1bppIndexed);
        var u = t.LockBits(new Rectangle(0, 0, t.Width, t.Height), ImageLockMode.ReadWrite, t.PixelFormat);
        Marshal.Copy(bits, 0, u.Scan0, bits.Length);
        t.UnlockBits(u);
        return t;
      };
      lightnethatch = createBitmap(lvbits);
      nethatch = createBitmap(hvbits);
      semidarkhatch = createBitmap(hbhatch);
      darkhatch = createBitmap(fdiagh);
      #endregion

      #region 印刷オブジェクトの取得
      // Passing a null base makes CustomFont build a fresh LOGFONT; the same pattern is used for
      // the brush and pen. The previously selected objects returned by SelectObject are not kept.
      var df = this.CustomFont(defaultForm.textProperty, (Win32Wrapper.HFONT.LOGFONT?)null);
      default_font = new HFONT(df);
      GDIWrapper.SelectObject(hdcExec, default_font);

      var db = CustomBrush(defaultForm.rectProperty, (Win32Wrapper.HBRUSH.LOGBRUSH?)null);
      default_brush = new HBRUSH(db);
      GDIWrapper.SelectObject(hdcExec, default_brush);

      var dp = CustomPen(defaultForm.lineProperty, (Win32Wrapper.HPEN.LOGPEN?)null);
      default_pen = new HPEN(dp);
      GDIWrapper.SelectObject(hdcExec, default_pen);

      #endregion
    }
    protected void FreeDefaultObject() {
      // Null entries are skipped, so this can run before any default object has been created.
      StaticUtil.ForEach<IDisposable>(new IDisposable[] { default_brush, default_pen, default_font, selectedBitmap }, delegate(IDisposable item) {
        if (item != null)
          item.Dispose();
      });
      GC.Collect();
    }
    /// <summary>
    /// The cDialog wrappers treat a missing dialog manager as "not cancelled", a zero handle or a
    /// no-op, so printing works without a dialog.
    /// </summary>
    protected bool cDialogIsSelectCancel() {
      if (dlgM == null) return false;
      return dlgM.IsSelectCancel();
    }
    protected IntPtr cDialogHandle() {
      if (dlgM == null) return IntPtr.Zero;
      return dlgM.CancelDialogHandle();
    }
    protected void cDialogBeginPageAction(int page, bool canCancel) {
      if (dlgM != null) {
        dlgM.BeginPageAction(this,page, canCancel);
      }
    }
    protected void cDialogStartPrint() {
      if (dlgM != null) {
        dlgM.StartPrint();
      }
    }
    protected void cDialogEndPrint() {
      if (dlgM != null) {
        dlgM.EndPrint();
      }
    }
    protected void cDialogNoPrintAction() {
      if (dlgM != null) {
        dlgM.NoPrintAction();
      }
    }
    protected void cDialogOuterRangePageAction() {
      if (dlgM != null) {
        dlgM.OuterRangePageAction();
      }
    }
    protected bool cDialogIsAbort() {
      if (dlgM == null) return false;
      return dlgM.IsAbort();
    }
    #region 中断処理
    /// <summary>
    /// True when the user pressed cancel in the dialog or a page call failed.
    /// </summary>
    public override bool IsAbort() {
      return cDialogIsSelectCancel() || device_error;
    }
    #endregion
    /// <summary>
    /// Only stores the window and dialog manager and resets state; no device context exists until
    /// BeginDocument.
    /// </summary>
    public PrintDevice(IntPtr wnd, PrintCancelDialogManager dlg) : base() {
      hwindow = wnd;
      dlgM = dlg;
      horzsize = 0;
      horzres = 0;
      vertsize = 0;
      vertres = 0;
      dpi = 0;
      dpi_h = 0;
      // Page numbering starts at 1; BeginPage overwrites it with the page being started.
      nowpage = 1;
      default_brush = null;
      default_pen = null;
      default_font = null;
      lightnethatch = null;
      nethatch = null;
      semidarkhatch = null;
      darkhatch = null;
      printer = null;
      title = null;
      printerOrientaion = Orientation.DMORIENT_PORTRAIT;
      chgPrinterMode = false;
      device_error = false;
      hcanceldlg = IntPtr.Zero;
      hdcExec = null;
      hdcHypo = null;
      infinityBand = false;
      useMetafile = false;
      metaFileName = null;
      hmf = IntPtr.Zero;
      isprint = true;
      cutOverText = false;
      devmode_inputed = false;

      #region 狭域フォントに対応するためのフィールドの初期化
      narrowFontPaper = false;
      narrowFontItem = false;
      useRequestEntryDataWithNarrowMode = false;
      adjustFontSizePaper = false;
      callFromDynamicText = false;
      #endregion

    }

    public void CutOverText() {
      cutOverText = true;
    }

    #region 狭域モードに対応するメソッド
    public override void NarrowFontPaper(bool narrow)
    {
        narrowFontPaper = narrow;
    }

    public override void NarrowFontItem(bool narrow)
    {
        narrowFontItem = narrow;
    }

    public override bool IsNarrowFontPaper()
    {
        return narrowFontPaper;
    }

    public override void UseRequestEntryDataWithNarrowMode(bool use)
    {
        useRequestEntryDataWithNarrowMode = use;
    }

    public override bool IsUseRequestEntryDataWithNarrowMode()
    {
        return useRequestEntryDataWithNarrowMode;
    }

    public override void AdjustFontSizePaper(bool adjust)
    {
        adjustFontSizePaper = adjust;
    }

    public override bool IsAdjustFontSizePaper()
    {
        return adjustFontSizePaper;
    }

    public override void CallFromDynamicText(bool dynamicText)
    {
        callFromDynamicText = dynamicText;
    }
    #endregion

    /// <summary>
    /// Creates a device with no cancel dialog, so cancellation, dialog handles and the abort
    /// callback are all absent.
    /// </summary>
    public PrintDevice(System.IntPtr wnd)
      : this(wnd,null) {
    }
    protected void setTitle(string title) {
      this.title = title;
    }
    /// <summary>
    /// Shows the message only when a cancel dialog handle was obtained in BeginDocument; otherwise
    /// the error stays silent.
    /// </summary>
    public void dispErrorMessage(int id) {
      if (hcanceldlg != IntPtr.Zero) {
        MessageBox.Show(err_message[id],"印刷",MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// Always shows the message box, titled for print preview, whether or not a dialog handle
    /// exists.
    /// </summary>
    public void dispErrorMessage2(int id) {
      if (hcanceldlg != IntPtr.Zero) {
        MessageBox.Show(err_message[id], "印刷プレビュー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      } else {
        MessageBox.Show(err_message[id], "印刷プレビュー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// Exact type comparison, so an instance of a subclass returns false.
    /// </summary>
    public static bool IsPrintDevice(OutputDevice pd) {
      return pd.GetType() == typeof(PrintDevice);
    }
    public override void OneBlockLayouted() {
    }
    #region 印刷タイプ
    public override bool IsInfinityBandDevice() {
      return infinityBand;
    }
    public override bool IsUseBandDevice() {
        return !infinityBand;
    }
    public override bool IsVirtualSpaceDevice() {
      return false;
    }
    /// <summary>
    /// With BScale set, converts the printable dots to base units using horizontal dpi for width
    /// and vertical dpi for height; otherwise it uses millimetres times MScale. Example: horzsize
    /// 200 and MScale 10 give a width of 2000.
    /// </summary>
    public override void MaxPrintableArea(FrameRectangle rect) {
      if (this.BScale != 0)
      {
          rect.Configure(0, 0, base.DotToBaseUnit(this.Horzres(), this.DpiH(), this.MScale, this.BScale), base.DotToBaseUnit(this.Vertres(), this.Dpi(), this.MScale, this.BScale));
      }
      else
      {
          rect.Configure(0, 0, this.Horzsize() * this.MScale, this.Vertsize() * this.MScale);
      }

    }
    #endregion
    #region 用紙設定
    ///	<summary>
    ///	プリンタのデバイス設定を設定します。
    ///	</summary>
    ///	<param name="str">プリンタのデバイス設定です。</param>
    ///	<remarks>プリンタ設定には、NULLも指定できます。</remarks>
    public override void SetDeviceData(IDeviceData str) {
      // Anything that is not a PrinterDevMode, including null, is ignored and leaves any earlier
      // devmode in place.
      if(str is PrinterDevMode) {
        devmode = (PrinterDevMode)str;
        devmode_inputed = true;
      }
    }
    ///	<summary>
    ///	使用するプリンタをデフォルトプリンタから変更します。
    ///	</summary>
    ///	<param name="prn">使用するプリンタ名です。</param>
    public override void SetPrinter(string prn) {
      // A null or empty name keeps the current printer; when none was ever set, getPrinterDC falls
      // back to the system default printer.
      if(!string.IsNullOrEmpty(prn)) {
        printer = prn;
      }
    }
    #endregion 
    /// <summary>
    /// Only portrait and landscape are accepted; any other value leaves both the orientation and
    /// chgPrinterMode unchanged.
    /// </summary>
    public override void SetPrinterOrientation(Orientation num) {
      switch(num) {
      case Orientation.DMORIENT_PORTRAIT:
      case Orientation.DMORIENT_LANDSCAPE:
        printerOrientaion = num;
        chgPrinterMode = true;
        break;
      }
    }
    /// <summary>
    /// Measures str in the font from prop and resizes the frame's variable dimensions to the text
    /// size plus margins on both sides, in base units. Fixed dimensions keep their current size.
    /// </summary>
    public override void GetStringToRectSize(Frame.Frame frame, string str, frTextProperty prop) {
      int cx;
      // Letter spacing is set on hdcExec in dots, which is also hdcHypo unless a metafile is in
      // use, and is reset to 0 after measuring.
      if(prop.charExtraLen > 0) {
        cx = ConvertH(prop.charExtraLen);
        GDIWrapper.SetTextCharacterExtra(hdcExec, cx);
      }
      IntPtr hsdc = IntPtr.Zero;
      HFONT.LOGFONT lf = this.CustomFont(prop, default_font.logfont);
      using(HFONT font = new HFONT(lf)) {
        hsdc = GDIWrapper.SelectObject(hdcExec,font);
        int spacecount = 0;
        // For BOTHENDS or UNIFORM alignment the measured text is the respaced form from
        // MakeDrawText, not the raw string.
        string drawstr = MakeDrawText(str,ref spacecount,prop.horizontalPosition);
        int w = 0, h = 0;
        Size Size;
        GDIWrapper.GetTextExtentPoint32(hdcHypo,enc.GetBytes(drawstr),enc.GetByteCount(drawstr),out Size);
        // The extent comes back in device dots, so it is converted to base units before the
        // margins are added.
        w = AntiConvertH(Size.Width);
        h = AntiConvertV(Size.Height);
        w += prop.marginWidth * 2;
        h += prop.marginHeight * 2;
  
        frame.Resize(frame.HSizeProperty == SizeProperty.spVariable ? w : frame.Width, frame.VSizeProperty == SizeProperty.spVariable ? h : frame.Height);
   
        if(hsdc != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec,hsdc);
      }
      // Resets letter spacing on both contexts so later text calls do not inherit it.
      if(prop.charExtraLen > 0 || prop.horizontalPosition == frTextPosition.BOTHENDS) {
        GDIWrapper.SetTextCharacterExtra(hdcExec,0);
        GDIWrapper.SetTextCharacterExtra(hdcHypo,0);
      }
    }
    public override Int32 Horzres() {
      return horzres;
    }
    public override Int32 Horzsize() {
      return horzsize;
    }
    public override Int32 Vertsize() {
      return vertsize;
    }
    public override Int32 Vertres() {
      return vertres;
    }
    public override Int32 Dpi() {
      return dpi;
    }
    public override Int32 DpiH() {
      return dpi_h;
    }
    public override string DocumentTitle() {
      return title ?? "";
    }
    public override string PrinterName() {
      return printer;
    }
    /// <summary>
    /// Derives pen widths in dots from the printer's dots per millimetre. Example: horzres 4800 and
    /// horzsize 200 give 24, so semi-fat is 6 when printing, fat 12, heavy 24 and the widest style
    /// 48. Integer division truncates each step.
    /// </summary>
    private int GetLineThickness(frLineThickness plt) {
      switch(plt) {
      case frLineThickness.fltNone: return 0;
      case frLineThickness.fltNormal: return 1;
      case frLineThickness.fltSemiFat: return isprint ? horzres / horzsize / 4 : horzres / horzsize / 2;
      case frLineThickness.fltFat: return horzres / horzsize / 2;
      case frLineThickness.fltHeavy: return horzres / horzsize;
      case frLineThickness.fltYatabe: return horzres / horzsize * 2;
      default: return 0;
      }
    }

    /// <summary>
    /// 狭域印刷しないプリンタはフォント調整しない
    /// </summary>
    private HFONT.LOGFONT GetCustomFont(ref frTextProperty prop, HFONT.LOGFONT? baseFont, FrameRectangle frameRect, string str)
    {
      // The narrow path can lower or clear prop.charExtraLen, which is why prop is passed by
      // reference.
      if (this.callFromDynamicText && this.narrowFontItem)
      {
        return CustomFontForNarrowItem(ref prop, baseFont, frameRect, str);
      }
      else
      {
        return CustomFont(prop, baseFont);
      }
    }

  // ----------------------------------------------------------

    private HFONT.LOGFONT CustomFont(frTextProperty prop, HFONT.LOGFONT? baseFont) {
      HFONT.LOGFONT lf;
      if(baseFont.HasValue) {
        lf = baseFont.Value;
        if(prop.font.size > 0) {
          lf.lfFaceName = prop.font.family;

          // フォントの太字は 0(普通) or 700(太字) を指定
          lf.lfWeight = (prop.font.isBold) ? 700 : 0;

          // A negative lfHeight asks GDI for a character height. The size is in points times
          // MScale. Example: dpi 600, size 100 and MScale 10 give -(60000)/720 = -83 after
          // truncation.
          lf.lfHeight = -(dpi * prop.font.size) / (72 * MScale);
          // A zero height would let GDI choose its own default size, so rounding to 0 is replaced
          // with 1.
          if(lf.lfHeight == 0) lf.lfHeight = 1;
          lf.lfItalic = (Byte)(prop.font.isItalic ? 1 : 0);
          // Pitch value 1 requests a fixed-pitch font; 0 leaves the choice to GDI.
          lf.lfPitchAndFamily = (Byte)(prop.font.isFiexdPitch ? 1 : 0);
        }
      }
      else {
        lf = new HFONT.LOGFONT();
        lf.lfWidth = 0;
        lf.lfOrientation = 0;
        lf.lfWeight = 0;
        // Charset 1 is DEFAULT_CHARSET and output precision 4 is OUT_TT_PRECIS, which prefers
        // TrueType faces.
        lf.lfCharSet = 1;
        lf.lfOutPrecision = 4;
        lf.lfClipPrecision = 0;
        lf.lfQuality = 0;
        if(prop.font.size > 0) {
          lf.lfFaceName = prop.font.family;
          lf.lfHeight = -(dpi * prop.font.size) / (72 * MScale);
          if(lf.lfHeight == 0) lf.lfHeight = 1;
          lf.lfItalic = (Byte)(prop.font.isItalic ? 1 : 0);
          lf.lfPitchAndFamily = (Byte)(prop.font.isFiexdPitch ? 1 : 0);
        }
        else {
          // 12 points: MScale cancels out, so the height is -dpi/6, for example -100 at 600 dpi.
          lf.lfHeight = -(dpi * 12 * MScale) / (72 * MScale);
          lf.lfFaceName = "ＭＳ 明朝";
          lf.lfItalic = 0;
          lf.lfPitchAndFamily = 0;
        }
      }

      // フォントのスタイルは 0(無し) or 1(アンダーライン引く|中線を引く)を指定
      lf.lfUnderline = (Byte)((prop.style.tsstyle & 4) == 0 ? 0 : 1);
      // Bit 4 of tsstyle turns on underline and bit 8 turns on strike-out; other bits are ignored
      // here.
      lf.lfStrikeOut = (Byte)((prop.style.tsstyle & 8) == 0 ? 0 : 1);

      // Escapement is in tenths of a degree: 1800 turns the baseline by 180, 2700 by 270 and 900
      // by 90; any other direction stays horizontal.
      lf.lfEscapement = 0;
      switch(prop.direction) {
      case frTextDirection.HORIZONTAL_R_TO_L: lf.lfEscapement = 1800; break;
      case frTextDirection.VERTICAL_U_TO_D:
      case frTextDirection.VERTICAL_JAPANESE: lf.lfEscapement = 2700; break;
      case frTextDirection.VERTICAL_D_TO_U: lf.lfEscapement = 900; break;
      }
      return lf;
    }
    /// <summary>
    /// 狭域モードの時のフォント選定
    /// </summary>
    private HFONT.LOGFONT CustomFontForNarrowItem(ref frTextProperty prop, HFONT.LOGFONT? baseFont, FrameRectangle frameRect, string str)
    {
      //フォント名の取得
      var lf = this.CustomFont(prop, baseFont);

      //調整前のフォント情報
      var baseLF = lf;
      //描画文字列
      var drawStr = GetDrawString(str, prop);
      //文字列を表示するために使える枠の大きさ
      var limitStringWidth = GetLimitStringSize(prop, frameRect);
      /// <summary>
      /// フォントの大きさの調整
      /// ユーザの設定したサイズが、アイテム枠のサイズを超えないかチェック。
      /// 超えると枠からはみ出るので、超えないようにフォントサイズを再設定する
      /// </summary>
      if (adjustFontSizePaper)
      {
        // Shrinks the height first, so the natural width measured next already reflects the
        // smaller font.
        AdjustFontSizeToRect(ref lf, prop, frameRect);
      }

      // The negative height becomes the outer bound of the width search; the inner bound is -1.
      var fontSize = lf.lfHeight;
      var stringWidth = GetStringWidth(lf, drawStr);

      //文字幅を狭めないでも印刷可能な場合
      if (limitStringWidth >= stringWidth)
      {
        // The text fits unnarrowed, so only the letter spacing is reduced, if needed, so that the
        // spaced text still fits.
        AdjustCharExtraLen(str, ref prop, frameRect, stringWidth);
        return lf;
      }

      //文字幅を狭める場合、文字詰めは解除される
      ClearCharExtraLen(ref prop);

      //文字幅の狭め
      if (!NarrowingFontWidthTarget(ref lf, fontSize, limitStringWidth, drawStr))
      {
        // When the binary search ends without a close bracket, the width it left is stepped toward
        // zero one unit at a time until the text fits.
        DecideFontWidth(ref lf, limitStringWidth, drawStr);
      }

      //狭め過ぎたら、最小幅にする
      if (GetStringWidth(lf, drawStr) < stringWidth * 30 / 100)
      {
        // The floor is computed from the font before narrowing, with 30% of the original width as
        // the minimum rendered width.
        lf.lfWidth = GetMinimumFontWidth(baseLF, drawStr, stringWidth);
      }

      return lf;
    }

    /// <summary>
    /// Strings longer than three characters with UNIFORM alignment are left as is, because DrawText
    /// spaces those character by character itself; other cases get the MakeDrawText form.
    /// </summary>
    private string GetDrawString(string str, frTextProperty prop)
    {
      var spacecount = 0;
      if (prop.horizontalPosition == frTextPosition.UNIFORM && str.Length > 3)
      {
        return str;
      }
      return MakeDrawText(str, ref spacecount, prop.horizontalPosition);
    }

    /// <summary>
    /// Horizontal text (either direction) is limited by frame width and vertical text by frame
    /// height.
    /// </summary>
    private int GetLimitStringSize(frTextProperty prop, FrameRectangle frameRect)
    {
      if (prop.direction == frTextDirection.HORIZONTAL_L_TO_R || prop.direction == frTextDirection.HORIZONTAL_R_TO_L)
      {
        return frameRect.Width;
      }
      return frameRect.Height;
    }

    /// <summary>
    /// Steps lfHeight toward zero until the character height fits the frame across the text
    /// direction: height for horizontal text, width for vertical. Example: -83 with a 60-dot frame
    /// height ends at -60. A height that reaches -1 stops there.
    /// </summary>
    private void AdjustFontSizeToRect(ref HFONT.LOGFONT lf, frTextProperty prop, FrameRectangle frameRect)
    {
      var limitSize = 1;
      if (prop.direction == frTextDirection.HORIZONTAL_L_TO_R || prop.direction == frTextDirection.HORIZONTAL_R_TO_L)
      {
        limitSize = frameRect.Height;
      }
      else
      {
        limitSize = frameRect.Width;
      }
      while (lf.lfHeight * -1 > limitSize)
      {
        if (lf.lfHeight < -1)
        {
          lf.lfHeight++;
        }
        else
        {
          lf.lfHeight = -1;
          break;
        }
      }
    }

    /// <summary>
    /// Measures drawStr on hdcHypo in a temporary font and then restores the previous selections. A
    /// failed measurement returns 0. Without a metafile both contexts are the same, so the first
    /// selection already affects the measurement.
    /// </summary>
    private int GetStringWidth(HFONT.LOGFONT lf, string drawStr)
    {
      var sdc = IntPtr.Zero;
      var dc = IntPtr.Zero;
      int width = 0;
      using (HFONT font = new HFONT(lf))
      {
        sdc = GDIWrapper.SelectObject(hdcExec, font);
        if (useMetafile || outputMetafile)
        {
          dc = GDIWrapper.SelectObject(hdcHypo, font);
        }
        Size size;
        if (GDIWrapper.GetTextExtentPoint32(hdcHypo, enc.GetBytes(drawStr), enc.GetByteCount(drawStr), out size))
        {
          width = size.Width;
        }
        if (sdc != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec, sdc);
        if (dc != IntPtr.Zero) GDIWrapper.SelectObject(hdcHypo, dc);
      }
      return width;
    }

    /// <summary>
    /// 文字詰め量が指定されている場合は、幅に収まるように文字詰め量を調整する。
    /// </summary>
    private void AdjustCharExtraLen(string str, ref frTextProperty prop, FrameRectangle frameRect, int stringWidth)
    {
      // Splits the free space over the gaps between characters and converts it back to base units,
      // lowering charExtraLen only if it is larger. Example: 1200 dots of frame, 1000 of text and
      // 5 characters give 50 dots per gap. For BOTHENDS the allowed value stays 0, so any spacing
      // is cleared.
      if (str.Length > 1 && prop.charExtraLen > 0)
      {
        int nBlank = 0;
        int blank = 0;
        int charExtraLen = 0;
        switch (prop.direction)
        {
          case frTextDirection.HORIZONTAL_L_TO_R:
          case frTextDirection.HORIZONTAL_R_TO_L:
            if (prop.horizontalPosition != frTextPosition.BOTHENDS)
            {
              blank = (frameRect.Width - stringWidth);
              nBlank = blank / (str.Length - 1);
              charExtraLen = this.AntiConvertH(nBlank);
            }
            break;
          case frTextDirection.VERTICAL_U_TO_D:
          case frTextDirection.VERTICAL_D_TO_U:
          case frTextDirection.VERTICAL_JAPANESE:
            if (prop.verticalPosition != frTextPosition.BOTHENDS)
            {
              blank = (frameRect.Height - stringWidth);
              nBlank = blank / (str.Length - 1);
              charExtraLen = this.AntiConvertV(nBlank);
            }
            break;
        }
        if (prop.charExtraLen > charExtraLen)
        {
          prop.charExtraLen = charExtraLen;
        }
      }
    }

    /// <summary>
    /// Narrowed text cannot also be letter-spaced, so spacing is dropped unless that axis uses
    /// BOTHENDS.
    /// </summary>
    private void ClearCharExtraLen(ref frTextProperty prop)
    {
      if (prop.charExtraLen > 0)
      {
        switch (prop.direction)
        {
          case frTextDirection.HORIZONTAL_L_TO_R:
          case frTextDirection.HORIZONTAL_R_TO_L:
            if (prop.horizontalPosition != frTextPosition.BOTHENDS)
            {
              prop.charExtraLen = 0;
            }
            break;
          case frTextDirection.VERTICAL_U_TO_D:
          case frTextDirection.VERTICAL_D_TO_U:
          case frTextDirection.VERTICAL_JAPANESE:
            if (prop.verticalPosition != frTextPosition.BOTHENDS)
            {
              prop.charExtraLen = 0;
            }
            break;
        }
      }
    }

    /// <summary>
    /// Binary search for the lfWidth at which the rendered width first reaches 30% of maxWidth.
    /// Example: maxWidth 1000 gives a minimum of 300. The search stops once the bracket is under 5
    /// apart.
    /// </summary>
    private int GetMinimumFontWidth(HFONT.LOGFONT lf, string str, int maxWidth)
    {
      int minWidth = (int)Math.Floor((double)maxWidth * 3.0 / 10.0);
      int high = lf.lfHeight;
      int low = -1;
      int mid = (low + high) / 2;

      //倍率3/10倍に下げるときのフォント幅を調べて最小幅にする
      do
      {
        lf.lfWidth = mid;
        if (minWidth <= GetStringWidth(lf, str))
        {
          high = lf.lfWidth;
        }
        else
        {
          low = lf.lfWidth;
        }
        mid = (low + high) / 2;
      } while (Math.Abs(low - high) >= 5);

      // A bracket closer than 2 returns high, the side known to reach the minimum.
      if (Math.Abs(low - high) < 2)
      { 
        return high;
      }

      // Otherwise it starts just past low and moves away from zero one step at a time until the
      // text is at least the minimum width.
      lf.lfWidth = low - 1;

      while (GetStringWidth(lf, str) < minWidth)
      {
        lf.lfWidth--;
      }

      return lf.lfWidth;
    }

    /// <summary>
    /// 文字の幅を狭める。
    /// 文字の高さはそのまま。
    /// </summary>
    private bool NarrowingFontWidthTarget(ref HFONT.LOGFONT lf, int fontWidthNG, int limitStringWidth, string drawStr)
    {
      int high = fontWidthNG;
      int low = -1;
      int mid = (low + high) / 2;

      do
      {
        lf.lfWidth = mid;
        if (limitStringWidth > GetStringWidth(lf,drawStr))
        {
          low = lf.lfWidth;
        }
        else
        {
          high = lf.lfWidth;
        }
        mid = (low + high) / 2;
      } while (Math.Abs(high - low) >= 5);

      // A bracket closer than 2 accepts low, the last width that fit, and reports success.
      if (Math.Abs(high - low) < 2)
      {
        lf.lfWidth = low;
        return true;
      }

      // Otherwise it hands DecideFontWidth a start just inside high, and DecideFontWidth walks
      // toward zero from there.
      lf.lfWidth = high + 1;

      return false;
    }

    private void DecideFontWidth(ref HFONT.LOGFONT lf, int limitStringWidth, string drawStr)
    {
      while (GetStringWidth(lf, drawStr) > limitStringWidth)
      {
        // Widths move toward zero, so reaching 0, which would mean the default width, is turned
        // into -1 and the search stops.
        if (++lf.lfWidth == 0)
        {
          lf.lfWidth = -1;
          return;
        }
      }
    }


    // ----------------------------------------------------------

    private HBRUSH.LOGBRUSH CustomBrush(frRectProperty prop, HBRUSH.LOGBRUSH? baseBrush) {
      HBRUSH.LOGBRUSH lb;
      if(baseBrush.HasValue) {
        lb = baseBrush.Value;
      }
      else {
        lb.lbStyle = HBRUSH.BrushStyle.BS_HOLLOW;
        lb.lbColor = 0; 
        lb.lbHatch = (IntPtr)5; // DKGRAY_BRUSH
      }
      // The previous pattern bitmap is released before a new one may be created, so only one is
      // held at a time.
      if(selectedBitmap != null)
        selectedBitmap.Dispose();
      switch(prop.hatchStyle) {
      case frHatchStyle.fhsNonhatching:	// 塗りなし
        return lb;
      case frHatchStyle.fhsSolid:	// 塗りつぶし
        lb.lbStyle = HBRUSH.BrushStyle.BS_SOLID;
        break;
      case frHatchStyle.fhsLightnet:	// 網かけ (Light)
        lb.lbStyle = HBRUSH.BrushStyle.BS_PATTERN;
        selectedBitmap = new HBITMAP(lightnethatch.GetHbitmap());
        lb.lbHatch = selectedBitmap.Handle;
        break;
      case frHatchStyle.fhsNetdot:	// 網かけ (Normal)
        lb.lbStyle = HBRUSH.BrushStyle.BS_PATTERN;
        selectedBitmap = new HBITMAP(nethatch.GetHbitmap());
        lb.lbHatch = selectedBitmap.Handle;
        break;
      case frHatchStyle.fhsSemiDarknet:	// 網かけ (Semi Dark)
        lb.lbStyle = HBRUSH.BrushStyle.BS_PATTERN;
        selectedBitmap = new HBITMAP(semidarkhatch.GetHbitmap());
        lb.lbHatch = selectedBitmap.Handle;
        break;
      case frHatchStyle.fhsDarknet:	// 網かけ (Dark)
        lb.lbStyle = HBRUSH.BrushStyle.BS_PATTERN;
        selectedBitmap = new HBITMAP(darkhatch.GetHbitmap());
        lb.lbHatch = selectedBitmap.Handle;
        break;
      case frHatchStyle.fhsOriginalBrush:	// ブラシ
        lb.lbStyle = HBRUSH.BrushStyle.BS_PATTERN;
        selectedBitmap = new HBITMAP(prop.original.GetHbitmap());
        lb.lbHatch = selectedBitmap.Handle;
        break;
      default:	// ブラシ
        lb.lbStyle = HBRUSH.BrushStyle.BS_HATCHED;
        // Any other hatch style is passed to GDI directly as a hatch index for a hatched brush.
        lb.lbHatch = (IntPtr)(Int32)prop.hatchStyle;
        break;
      }
      // The fill colour is used only for colour printing or when FillRectColorMode is on;
      // otherwise 0x00ffffff, which is white as a COLORREF.
      lb.lbColor = (uint)((ColorPrint || FPKitClass.FillRectColorMode) ? prop.fillColor.ToArgb() : 0x00ffffff);
      return lb;
    }
    /// <summary>
    /// Keeps the base pen's style and sets the width from the line thickness; the line colour is
    /// applied only when printing in colour.
    /// </summary>
    private HPEN.LOGPEN CustomPen(frLineProperty prop, HPEN.LOGPEN? basePen) {
      HPEN.LOGPEN lp;
      if(basePen.HasValue) {
        lp = basePen.Value;
      }
      else {
        lp.lopnStyle = 0;
        lp.lopnWidth_x = 0;
        lp.lopnWidth_y = 0;
        lp.lopnColor = 0;
      }
      if(ColorPrint) lp.lopnColor = prop.color.ToArgb();
      lp.lopnWidth_x = GetLineThickness(prop.thickness);
      return lp;
    }
    /// <summary>
    /// When printing at 600 dpi or less in both directions, coordinates above 32767, the signed
    /// 16-bit maximum, are clamped to 32766. Negative values pass through unchanged.
    /// </summary>
    void fpConv(ref int x, ref int y) {
      int l = (Dpi() > DpiH()) ? Dpi() : DpiH();
      if(isprint && (l <= 600)) {
        x = (x > 32767) ? 32766 : x;
        y = (y > 32767) ? 32766 : y;
      }
    }
    void fpMoveTo(HDC hdc, int x, int y) {
      fpConv(ref x, ref y);
      GDIWrapper.MoveToEx(hdc,x,y,IntPtr.Zero);
    }
    bool fpLineTo(HDC hdc, int x, int y) {
      fpConv(ref x, ref y);
      return GDIWrapper.LineTo(hdc, x, y);
    }
    /// <summary>
    /// Converts both end points to dots and draws according to the line style. A thickness of 0
    /// returns at once, which also skips the abort callback at the end.
    /// </summary>
    public override void DrawLine(int startx, int starty, int endx, int endy, frLineProperty prop) {
      if(!device_error) {
        int x1 = ConvertH(startx);
        int x2 = ConvertH(endx);
        int y1 = ConvertV(starty);
        int y2 = ConvertV(endy);
        int lt = GetLineThickness(prop.thickness);
        IntPtr hsdc = IntPtr.Zero;
        if(lt == 0) return;
        HPEN.LOGPEN lp = CustomPen(prop, default_pen.logpen);
        if(prop.style == frLineStyle.flsDotted || prop.style == frLineStyle.flsBroken) {
          // Dotted lines that are horizontal or vertical are drawn by hand as dashes half a
          // millimetre long with equal gaps. Example: 24 dots per millimetre gives 12 dots drawn
          // and 12 skipped. Each of the lt passes shifts by one dot, and a failed LineTo ends that
          // pass.
          if((prop.style == frLineStyle.flsDotted) && ((x2 == x1) || (y2 == y1))) {
            lp.lopnWidth_x = 1;
            using(HPEN pen = new HPEN(lp)) {
              hsdc = GDIWrapper.SelectObject(hdcExec,pen);
              int len = horzres / horzsize / 2;
              if(y2 == y1) {
                for(int k = 0;k < lt;k++) {
                  for(int i = x1;i <= x2;i += len * 2) {
                    fpMoveTo(hdcExec, i, y1 + k);
                    if(!fpLineTo(hdcExec, i + len, y2 + k))
                      break;
                  }
                }
              }
              else {
                for(int k = 0;k < lt;k++) {
                  for(int i = y1;i <= y2;i += len * 2) {
                    fpMoveTo(hdcExec, x1, i + k);
                    if(!fpLineTo(hdcExec, x2, i + len + k))
                      break;
                  }
                }
              }
              if(hsdc != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec,hsdc);
            }
          }
          else {
            // Other dotted or broken lines use a GDI dash or dot pen and build thickness by
            // redrawing lt times, each one dot lower.
            lp.lopnStyle = (prop.style == frLineStyle.flsBroken) ? Convert.ToInt32(GDIWrapper.PenStyles.PS_DASH) : Convert.ToInt32(GDIWrapper.PenStyles.PS_DOT);
            using(HPEN pen = new HPEN(lp)) {
              hsdc = GDIWrapper.SelectObject(hdcExec,pen);
              for(int k = 0;k < lt;k++) {
                fpMoveTo(hdcExec, x1, y1 + k);
                if(!fpLineTo(hdcExec, x2, y2 + k))
                  break;
              }
              if(hsdc != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec,hsdc);
            }
          }
        }
        else {
          // Solid and double lines use one pen whose width is the line thickness.
          using(HPEN pen = new HPEN(lp)) {
            hsdc = GDIWrapper.SelectObject(hdcExec,pen);
            fpMoveTo(hdcExec, x1, y1);
            fpLineTo(hdcExec, x2, y2);
            if(prop.style == frLineStyle.flsDouble) {
              // The second line of a double line is offset by the fat thickness across the line's
              // main direction: downward for lines that are mostly horizontal, to the right
              // otherwise.
              int off = GetLineThickness(frLineThickness.fltFat);

              if(Math.Abs(x2 - x1) >= Math.Abs(y2 - y1)) {
                fpMoveTo(hdcExec, x1, y1 + off);
                fpLineTo(hdcExec, x2, y2 + off);
              }
              else {
                fpMoveTo(hdcExec, x1 + off, y1);
                fpLineTo(hdcExec, x2 + off, y2);
              }
            }
            if(hsdc != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec,hsdc);
          }
        }
      }
      AbortProcedure();
    }
    /// <summary>
    /// w and h are the right and bottom coordinates here, since callers pass x2 and y2, and they
    /// are clamped like any other point.
    /// </summary>
    protected void fpRectangle(HDC hDC, Int32 x, Int32 y, Int32 w, Int32 h) {
      fpConv(ref x, ref y);
      fpConv(ref w, ref h);
      GDIWrapper.Rectangle(hDC,x,y,w,h);
    }
    /// <summary>
    /// Fills the rectangle when a hatch style is set and the base hatching flag is on, then draws
    /// each border side that is enabled. The borders go through DrawLine in base units, because
    /// DrawLine does its own conversion.
    /// </summary>
    public override void DrawRectangle(FrameRectangle rect, frRectProperty prop) {
      if(!device_error) {
        FrameRectangle f = new FrameRectangle();
        ConvertFrameRect(f,rect);
        IntPtr hsdc = IntPtr.Zero;
        IntPtr hsbr = IntPtr.Zero;

        if(prop.hatchStyle != frHatchStyle.fhsNonhatching && hatching) {
          HPEN.LOGPEN pen = default_pen.logpen;
          // A null pen makes Rectangle paint only the interior, leaving the borders to DrawLine.
          pen.lopnStyle = (int)GDIWrapper.PenStyles.PS_NULL;
          
          using(HPEN dp = new HPEN(pen)) {
            hsdc = GDIWrapper.SelectObject(hdcExec,dp);
            var br = CustomBrush(prop,default_brush.logbrush);

            using(HBRUSH db = new HBRUSH(br)) {
              int x2 = f.X + f.Width;
              int y2 = f.Y + f.Height;
              // Resets the brush, then aligns the brush origin to the rectangle's device position
              // modulo 8. This makes 8x8 patterns start at the rectangle's corner.
              GDIWrapper.UnrealizeObject(db);
              Point[] pt = {new Point(f.X, f.Y)};
              GDIWrapper.LPtoDP(hdcExec,pt,pt.Length);
              GDIWrapper.SetBrushOrgEx(hdcExec,pt[0].X % 8, pt[0].Y % 8,IntPtr.Zero);
              hsbr = GDIWrapper.SelectObject(hdcExec,db);
              fpRectangle(hdcExec, f.X, f.Y, x2, y2);
              if(hsbr != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec,hsbr);
            }
            if(hsdc != IntPtr.Zero) GDIWrapper.SelectObject(hdcExec,hsdc);
          }
        }
        if(prop.IsDraw()) {
          if(prop.top.IsDraw()) DrawLine(rect.X,rect.Y, rect.X + rect.Width,rect.Y, prop.top);
          if(prop.bottom.IsDraw()) DrawLine(rect.X, rect.Y + rect.Height, rect.X + rect.Width, rect.Y + rect.Height, prop.bottom);
          if(prop.left.IsDraw()) DrawLine(rect.X, rect.Y, rect.X, rect.Y + rect.Height, prop.left);
          if(prop.right.IsDraw()) DrawLine(rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height, prop.right);
        }
      }
      AbortProcedure();
    }
    /// <summary>
    /// Chooses the output size in device dots. DisplayImage scales by the ratio of printer to
    /// screen dots per millimetre. Example: 3 on screen and 23 on the printer turn 300 pixels into
    /// 300 / 3 * 23 = 2300. FitFrame uses the frame and DirectPrint the bitmap's pixels; any other
    /// mode leaves dest unchanged.
    /// </summary>
    protected void getDestSize(PrintMode mode, ref FrameSize dest, FrameSize frame, FrameSize bm) {
      switch(mode) {
      case PrintMode.DisplayImage: {
        HDC waDC = HDC.GetHDC(IntPtr.Zero);
        using(waDC) {
          Int32 displayH = GDIWrapper.GetDeviceCaps(waDC, GDIWrapper.DeviceCap.HORZRES) / GDIWrapper.GetDeviceCaps(waDC, GDIWrapper.DeviceCap.HORZSIZE);
          Int32 displayV = GDIWrapper.GetDeviceCaps(waDC, GDIWrapper.DeviceCap.VERTRES) / GDIWrapper.GetDeviceCaps(waDC, GDIWrapper.DeviceCap.VERTSIZE);
          Int32 prnH = GDIWrapper.GetDeviceCaps(hdcExec, GDIWrapper.DeviceCap.HORZRES) / GDIWrapper.GetDeviceCaps(hdcExec ,GDIWrapper.DeviceCap.HORZSIZE);
          Int32 prnV = GDIWrapper.GetDeviceCaps(hdcExec, GDIWrapper.DeviceCap.VERTRES) / GDIWrapper.GetDeviceCaps(hdcExec,GDIWrapper.DeviceCap.VERTSIZE);
          dest.Resize(bm.Width / displayH * prnH,bm.Height / displayV * prnV);
        }
        break;
      }
      case PrintMode.FitFrame:
        dest.Resize(frame.Width,frame.Height);
        break;
      case PrintMode.DirectPrint:
        dest.Resize(bm.Width,bm.Height);
        break;
      }
    }
    /// <summary>
    /// Draws through GDI+ on the printer context when a Graphics can be made from it; otherwise it
    /// falls back to StretchDIBits, StretchBlt or BitBlt according to the device's raster
    /// capabilities.
    /// </summary>
    public override void DrawBitMap(FrameRectangle frame, Bitmap image, PrintMode mode) {
      if(device_error) {
        AbortProcedure();
        return;
      }
      FrameRectangle f = new FrameRectangle();

      ConvertFrameRect(f, frame);

      FrameSize dest = new FrameSize();
      FrameSize conved = new FrameSize();
      FrameSize originalsize = new FrameSize();
      conved.Resize(f.Width, f.Height);
      originalsize.Resize(image.Width, image.Height);
      getDestSize(mode, ref dest, conved, originalsize);

      Graphics gp = null;

      try {
        try {
          gp = Graphics.FromHdc(hdcExec.Handle);
        }
        catch { }

        if(gp != null) {
          // Makes the Fpkit transparent colour transparent on the caller's bitmap itself before
          // drawing.
          image.MakeTransparent(Fpkit.Transparent);
          gp.PageUnit = GraphicsUnit.Pixel;
          gp.DrawImage(image, f.X, f.Y, dest.Width, dest.Height);

        }
        else {
          int RasterCap = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.RASTERCAPS);

          IntPtr bak = IntPtr.Zero;
          // For palette devices, builds a LOGPALETTE in memory and realizes it: version 0x300 and
          // a 16-bit entry count in the first four bytes, then red, green, blue and a zero flag
          // per entry.
          if((RasterCap & (int)GDIWrapper.DeviceRasterCapabilities.RC_PALETTE) != 0) {  // RC有効でディスプレイならばBIT
            ColorPalette palette = image.Palette;
            byte[] vals = new byte[4 + palette.Entries.Length * 4];
            vals[0] = 0; vals[1] = 3;
            vals[2] = (byte)(palette.Entries.Length & 0xff);
            vals[3] = (byte)((palette.Entries.Length / 256) & 0xff);
            int i;
            for(i = 0;i < palette.Entries.Length;i++) {
              vals[4 + i * 4] = palette.Entries[i].R;
              vals[4 + i * 4 + 1] = palette.Entries[i].G;
              vals[4 + i * 4 + 2] = palette.Entries[i].B;
              vals[4 + i * 4 + 3] = 0;
            }

            IntPtr hpl = GDIWrapper.CreatePalette(vals);
            bak = GDIWrapper.SelectPalette(hdcExec,hpl,false);
            GDIWrapper.RealizePalette(hdcExec);
          }

          // 表示がBITMAP指向
          if((RasterCap & (int)GDIWrapper.DeviceRasterCapabilities.RC_STRETCHDIB) != 0) {
            MemoryStream st = new MemoryStream();
            // The bitmap is saved as a BMP file in memory, and skipping its 14-byte file header
            // leaves the pointer on the BITMAPINFO header that StretchDIBits needs. The pixel rows
            // come from LockBits.
            image.Save(st,ImageFormat.Bmp);
            byte[] dib = st.GetBuffer();
            GCHandle pind = GCHandle.Alloc(dib,GCHandleType.Pinned);
            BitmapData bdat = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),ImageLockMode.ReadOnly,image.PixelFormat );
            try {
              IntPtr pindp = pind.AddrOfPinnedObject();
              IntPtr rndp = new IntPtr((Int64)pindp + 14);

              // The destination starts at the bottom edge with a negative height, so the source
              // rows are laid out from the bottom up.
              GDIWrapper.StretchDIBits(hdcExec, f.X,f.Y + dest.Height, dest.Width,dest.Height * -1,
                                       0,0,image.Width,image.Height,bdat.Scan0,rndp,0,
                                       GDIWrapper.TernaryRasterOperations.SRCCOPY);
            }
            finally {
              image.UnlockBits(bdat);
              pind.Free();
            }
          }
          // 表示がDDB指向(StretchBlt)
          else if((RasterCap & (int)GDIWrapper.DeviceRasterCapabilities.RC_STRETCHBLT) != 0) {
            using(HDC bdc = HDC.CreateCompatibleDC(hdcExec)) {
              using(HBITMAP hImg = new HBITMAP(image.GetHbitmap())) {
                IntPtr h = GDIWrapper.SelectObject(bdc, hImg);
                GDIWrapper.StretchBlt(hdcExec, f.X, f.Y, dest.Width, dest.Height, bdc,0, 0, image.Width, image.Height, GDIWrapper.TernaryRasterOperations.SRCCOPY);
                GDIWrapper.SelectObject(bdc, h);
              }
            }
          }
          // 表示がDDB指向(BitBlt)
          else if((RasterCap & (int)GDIWrapper.DeviceRasterCapabilities.RC_BITBLT) != 0) {
            // BitBlt cannot scale, so the bitmap is first resized to the destination size in
            // managed code.
            using(Bitmap img = new Bitmap(image, dest.Width, dest.Height)) {
              using(HDC bdc = HDC.CreateCompatibleDC(hdcExec)) {
                using(HBITMAP hImg = new HBITMAP(img.GetHbitmap())) {
                  IntPtr h = GDIWrapper.SelectObject(bdc, hImg);
                  GDIWrapper.BitBlt(hdcExec, f.X, f.Y, img.Width, img.Height, bdc, 0, 0, GDIWrapper.TernaryRasterOperations.SRCCOPY);
                  GDIWrapper.SelectObject(bdc, h);
                }
              }
            }
          }

          // BITMAP対応なら
          if(bak != IntPtr.Zero) GDIWrapper.SelectPalette(hdcExec,bak, false);
        }
      }
      finally {
        if(gp != null) gp.Dispose();
      }
      AbortProcedure();
    }

    /// <summary>
    /// Sends Shift_JIS bytes to the ANSI TextOut after the coordinate clamp; the return value lets
    /// callers stop at the first failure.
    /// </summary>
    private bool fpTextOut(HDC hdc, int x, int y, string str) {
      fpConv(ref x, ref y);
      
      return GDIWrapper.TextOut(hdc, x, y,enc.GetBytes(str), enc.GetByteCount(str));
    }
    /// <summary>
    /// Chooses a text path: letter spacing or BOTHENDS use per-character advances, UNIFORM text of
    /// more than three characters is placed character by character, and everything else uses plain
    /// output. Empty text draws nothing, but the abort callback still runs.
    /// </summary>
    public override void DrawText(FrameRectangle frame, string str, frTextProperty prop) {
      if(!device_error && !string.IsNullOrEmpty(str)) {
        frTextProperty dprop = prop;
        FrameRectangle rect = new FrameRectangle();
        ConvertFrameRect(rect, frame);
        if(prop.charExtraLen > 0 || prop.horizontalPosition == frTextPosition.BOTHENDS) {
          DrawTextForCharExtra(rect, str, dprop);
        }
          //狭域モードでへーマンの場合は、番地単位ではなく、項目単位（最大項目単位）で括られるので、分岐する
        else if (prop.horizontalPosition == frTextPosition.UNIFORM && str.Length > 3)
        {
          DrawTextForNotCharExtraUniform(rect, str, dprop);
        }
        else {
          DrawTextForNotCharExtra(rect, str, dprop);
        }
      }
      AbortProcedure();
    }

    //一文字ずつ均等に間隔を空けて出力する
    private void DrawTextForNotCharExtraUniform(FrameRectangle rect, String str, frTextProperty prop)
    {
      int cx = ConvertH(prop.marginWidth);
      int cy = ConvertV(prop.marginHeight);
      if (rect.Width > cx * 2 && rect.Height > cy * 2)
      {
        rect.Configure(rect.X + cx, rect.Y + cy, rect.Width - cx * 2, rect.Height - cy * 2);
      }

      var lf = CustomFont(prop, default_font.logfont);

      IntPtr hsdc = IntPtr.Zero;
      IntPtr dc = IntPtr.Zero;
      uint ocolor = 0;
      using (HFONT font = new HFONT(lf))
      {
        hsdc = GDIWrapper.SelectObject(hdcExec, font);
        if (useMetafile || outputMetafile)
        {
          dc = GDIWrapper.SelectObject(hdcHypo, font);
        }
        ocolor = GDIWrapper.GetTextColor(hdcExec);
        // The text colour is changed only for colour printing and when it differs, and the
        // original is restored at the end.
        if (ocolor != prop.color.ToArgb() && this.ColorPrint)
        {
          int ic = GDIWrapper.SetTextColor(hdcExec, prop.color.ToArgb());
        }
        int offx = rect.X;
        int offy = rect.Y;
        int w = 0, h = 0;
        Size csize;
        if (GDIWrapper.GetTextExtentPoint32(hdcHypo, enc.GetBytes(str), enc.GetByteCount(str), out csize))
        {
          w = csize.Width;
          h = csize.Height;
        }
        if (prop.useRegion && this.cutOverText)
        {
          if (cutStringToRectWidth(hdcHypo, ref str, enc.GetByteCount(str), rect, out csize))
          {
            w = csize.Width;
            h = csize.Height;
          }
        }
        switch (prop.verticalPosition)
        {
          case frTextPosition.BOTTOM:
            if (prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE)
            {
              if (w > h)
              {
                if (rect.Height > w)
                {
                  offy += rect.Height - w;
                }
              }
              else
              {
                if (rect.Height > h)
                {
                  offy += rect.Height - h;
                }
              }
            }
            else
            {
              if (rect.Height > h)
              {
                offy += rect.Height - h;
              }
            }
            break;
          case frTextPosition.CENTER:
            if (prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE)
            {
              if (w > h)
              {
                if (rect.Height > w)
                {
                  offy += ((rect.Height - w) / 2);
                }
              }
              else
              {
                if (rect.Height > h)
                {
                  offy += ((rect.Height - h) / 2);
                }
              }
            }
            else
            {
              if (rect.Height > h)
              {
                offy += ((rect.Height - h) / 2);
              }
            }
            break;
        }
        int lineheight = ConvertV(prop.lineHeight);
        if (rect.Width > w)
        {
          // There are Length + 1 gaps: one before each character and one after the last. Example:
          // frame 1000, text 600 and 4 characters give gaps of 80, so the first character starts
          // at 80 and each next one starts after the previous width plus 80.
          int rcw = (rect.Width - w) / (str.Length + 1);
          offx += rcw;
          foreach (char ss in str)
          {
            if (!prop.useRegion && !prop.useRegionClip)
            {
              textOutPrint(offx, offy, ss.ToString(), lineheight);
            }
            else
            {
              textOutPrintUseRegeon(offx, offy, rect, ss.ToString(), lineheight, prop.useRegionClip, prop.useRegion);
            }

            Size stemp = new Size();
            GDIWrapper.GetTextExtentPoint32(hdcHypo, enc.GetBytes(ss.ToString()), enc.GetByteCount(ss.ToString()), out stemp);
            offx += rcw + stemp.Width;
          }
        }
        else
        {
          // Text wider than the frame is drawn as one run from the frame's left edge.
          if (!prop.useRegion && !prop.useRegionClip)
          {
            textOutPrint(offx, offy, str, lineheight);
          }
          else
          {
            textOutPrintUseRegeon(offx, offy, rect, str, lineheight, prop.useRegionClip, prop.useRegion);
          }
        }
        if (prop.charExtraLen > 0 || prop.horizontalPosition == frTextPosition.BOTHENDS)
        {
          GDIWrapper.SetTextCharacterExtra(hdcExec, 0);
        }
        GDIWrapper.SetTextColor(hdcExec, (int)ocolor);
        if (hsdc != IntPtr.Zero)
          GDIWrapper.SelectObject(hdcExec, hsdc);
        if (dc != IntPtr.Zero)
          GDIWrapper.SelectObject(hdcHypo, dc);
      }
    }

    /// <summary>
    /// Places text with an explicit advance for every byte through ExtTextOut. This allows letter
    /// spacing, full justification and narrowed fonts while keeping Shift_JIS double-byte
    /// characters together.
    /// </summary>
    public void DrawTextForCharExtra(FrameRectangle rect, string str, frTextProperty prop) {
      int cx = ConvertH(prop.marginWidth);
      int cy = ConvertV(prop.marginHeight);
      if(rect.Width > cx * 2 && rect.Height > cy * 2) {
        rect.Configure(rect.X + cx, rect.Y + cy, rect.Width - cx * 2,rect.Height - cy * 2);
      }

      // Fonts may be narrowed here, which can also clear prop.charExtraLen before the spacing
      // below is computed.
      var lf = GetCustomFont(ref prop,default_font.logfont, rect, str);

      IntPtr hsdc = IntPtr.Zero;
      IntPtr dc = IntPtr.Zero;
      uint ocolor = 0;
      using(HFONT font = new HFONT(lf)) {
        hsdc = GDIWrapper.SelectObject(hdcExec,font);
         if (useMetafile || outputMetafile) {
          dc = GDIWrapper.SelectObject(hdcHypo,font);
        }
        ocolor = GDIWrapper.GetTextColor(hdcExec);
        if(ocolor != prop.color.ToArgb() && ColorPrint) {
          int ic = GDIWrapper.SetTextColor(hdcExec,prop.color.ToArgb());
        }
        int spacecount = 0;
        string drawstr = MakeDrawText(str,ref spacecount,prop.horizontalPosition);
        // BOTHENDS text reduced to a single character has no gaps to spread, so it is centred
        // instead.
        if(spacecount == 0 && prop.horizontalPosition == frTextPosition.BOTHENDS) {
          prop.horizontalPosition = frTextPosition.CENTER;
        }
        int offx = rect.X;
        int offy = rect.Y;
        int w = 0, h = 0;
        Size csize;
        GDIWrapper.GetTextExtentPoint32(hdcHypo,enc.GetBytes(drawstr),enc.GetByteCount(drawstr),out csize);
        w = csize.Width;
        h = csize.Height;
        int charmaxlen;
        // Shortening is applied only when region wrapping is off and CutOverText was called, using
        // the larger of width and height as the length to fit.
        if(!prop.useRegion) {
          if(cutOverText) {
            charmaxlen = w > h ? w : h;
            if(cutStringToRectWidth(hdcExec,ref str,charmaxlen,rect,out csize)) {
              w = csize.Width;
              h = csize.Height;
            }
          }
        }
        // Both values are in dots; blankextralen is the total spacing added across all gaps.
        // BOTHENDS leaves both at 0 until its own spacing is computed below.
        int charextralen = 0;
        int blankextralen = 0;
        if(prop.charExtraLen > 0 && prop.horizontalPosition != frTextPosition.BOTHENDS) {
          charextralen = ConvertH(prop.charExtraLen);
          blankextralen = (drawstr.Length-1) * charextralen;
        }

        //→
        switch(prop.horizontalPosition) {
        case frTextPosition.LEFT://左
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            // Vertical text from top to bottom moves the origin right by the line height, so the
            // rotated text lies inside the frame.
            offx += h;
          }
          break;
        case frTextPosition.RIGHT://右
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w + blankextralen > h) {
              if(rect.Width > h) {
                offx += rect.Width;
              }
              else {
                offx += h;
              }
            }
            else {
              if(rect.Width > w + blankextralen) {
                offx += rect.Width;
              }
              else {
                offx += w + blankextralen;
              }
            }
          }
          else if(rect.Width > w + blankextralen) {
            // Right alignment puts the spaced text flush right. Example: frame 1000, text 600 and
            // spacing 40 move the origin by 360.
            offx += rect.Width - (w + blankextralen);
          }
          break;
        case frTextPosition.CENTER://中央
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w + blankextralen > h) {
              if(rect.Width > h) {
                offx += (rect.Width - h) / 2 + h;
              }
              else {
                offx += h;
              }
            }
            else {
              if(rect.Width > w + blankextralen) {
                offx += ((rect.Width - (w + blankextralen)) / 2) + w + blankextralen;
              }
              else {
                offx += w + blankextralen;
              }
            }
          }
          else if(rect.Width > w + blankextralen) {
            // Centring splits the leftover space. With the same numbers, (1000 - 640) / 2 = 180.
            offx += ((rect.Width - (w + blankextralen)) / 2);
          }
          break;
        case frTextPosition.BOTHENDS://均等割り付け
          break;
        case frTextPosition.UNIFORM://均等割り付け
          break;
        }

        //↓
        switch(prop.verticalPosition) {
        case frTextPosition.BOTTOM://下
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            // For vertical text the longer of width and height is treated as the extent along the
            // frame's height.
            if(w > h) {
              if(rect.Height > w) {
                offy += rect.Height - w;
              }
            }
            else {
              if(rect.Height > h) {
                offy += rect.Height - h;
              }
            }
          }
          else if(rect.Height > h) {
            offy += rect.Height - h;
          }
          break;
        case frTextPosition.CENTER://中央
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w > h) {
              if(rect.Height > w) {
                offy += ((rect.Height - w) / 2);
              }
            }
            else {
              if(rect.Height > h) {
                offy += ((rect.Height - h) / 2);
              }
            }
          }
          else if(rect.Height > h) {
            offy += ((rect.Height - h) / 2);
          }
          break;
        }

 
        // BOTHENDS spreads the leftover width evenly over the gaps between characters, rounded by
        // FrexRound. Example: frame 1000, text 700 and 4 characters give 100 dots per gap.
        if(prop.horizontalPosition == frTextPosition.BOTHENDS && rect.Width > w) {
          int dlen = drawstr.Length;
          if(dlen > 1) {
            double fg = (double)(rect.Width - w) / ((double)dlen - 1);
            var ds = FrexRound(fg,this.Dpi());
            charextralen = (int)ds;
          }
        }

        // A narrowed font with an explicit width gets no extra spacing, because the narrowing
        // already fits the text.
        if(narrowFontItem && lf.lfWidth != 0) {
          charextralen = 0;
        }

        var bytelen = enc.GetByteCount(drawstr);

        int[] axy = new int[bytelen + 1];

        Size bsz;
        // axy receives the running extent after each byte of the Shift_JIS string, which the loop
        // turns into per-byte advances.
        GDIWrapper.GetTextExtentExPoint(hdcHypo,enc.GetBytes(drawstr),bytelen,w,IntPtr.Zero,axy,out bsz);
        int[] lenx = new int[bytelen + 1];
        int backwidth = 0;
        var drawBytes = enc.GetBytes(drawstr);
        for(int i = 0;i < bytelen;i++) {
          // A lead byte gets advance 0, and its trail byte gets the whole character's advance plus
          // spacing. Example: extents 10 then 30 for a single-byte and a double-byte character
          // give advances 10+e, 0 and 20+e.
          if((drawBytes[i] >= 0x81 && drawBytes[i] <= 0x9F) || (drawBytes[i] >= 0xE0 && drawBytes[i] <= 0xFC)) {
            lenx[i++] = 0;
            lenx[i] = axy[i] - backwidth + charextralen;
          }
          else {
            lenx[i] = axy[i] - backwidth + charextralen;
          }
          backwidth = axy[i];
        }

        RECT rc = new RECT();
        uint option = 0;
        // Output is clipped to the frame when region clipping is asked for or a narrowed font is
        // in use.
        if(prop.useRegionClip || narrowFontItem) {
          RECT r;
          r.Left = rect.X;
          r.Right = rect.X + rect.Width;
          r.Top = rect.Y;
          r.Bottom = rect.Y + rect.Height;

          rc = r;
          option = GDIWrapper.ETOOptions.ETO_CLIPPED;
        }

        GDIWrapper.ExtTextOut(hdcExec,offx,offy,option,ref rc,drawBytes,(uint)bytelen,lenx);

        GDIWrapper.SetTextColor(hdcExec,(int)ocolor);
        if(hsdc != IntPtr.Zero)
          GDIWrapper.SelectObject(hdcExec,hsdc);
        if(dc != IntPtr.Zero)
          GDIWrapper.SelectObject(hdcHypo,dc);
      }
    }
    /// <summary>
    /// Draws text in the property's font with alignment. UNIFORM text is spread by GDI text
    /// justification over the spaces MakeDrawText inserted, and narrowed fonts are drawn clipped to
    /// the frame.
    /// </summary>
    public void DrawTextForNotCharExtra(FrameRectangle rect, string str, frTextProperty prop) {
      int cx = ConvertH(prop.marginWidth);
      int cy = ConvertV(prop.marginHeight);
      if(rect.Width > cx * 2 && rect.Height > cy * 2) {
        rect.Configure(rect.X + cx, rect.Y + cy, rect.Width - cx * 2, rect.Height - cy * 2);
      }

      var lf = this.GetCustomFont(ref prop,default_font.logfont, rect, str);
      IntPtr hsdc = IntPtr.Zero;
      IntPtr dc = IntPtr.Zero;
      uint ocolor = 0;
      using(HFONT font = new HFONT(lf)) {
        hsdc = GDIWrapper.SelectObject(hdcExec,font);
        if (useMetafile || outputMetafile) {
          dc = GDIWrapper.SelectObject(hdcHypo,font);
        }
        ocolor = GDIWrapper.GetTextColor(hdcExec);
        if(ocolor != prop.color.ToArgb() && ColorPrint) {
          int ic = GDIWrapper.SetTextColor(hdcExec,prop.color.ToArgb());
        }
        int spacecount = 0;
        string drawstr = MakeDrawText(str,ref spacecount, prop.horizontalPosition);
        // Without gaps to spread, BOTHENDS and UNIFORM fall back to centring.
        if(spacecount == 0) {
          if(prop.horizontalPosition == frTextPosition.BOTHENDS || prop.horizontalPosition == frTextPosition.UNIFORM) {
            prop.horizontalPosition = frTextPosition.CENTER;
          }
        }
        int offx = rect.X;
        int offy = rect.Y;
        int w = 0, h = 0;
        Size csize;
        if(GDIWrapper.GetTextExtentPoint32(hdcHypo,enc.GetBytes(drawstr),enc.GetByteCount(drawstr),out csize)) {
          w = csize.Width;
          h = csize.Height;
        }
        // Here shortening needs both region wrapping and CutOverText, and the byte count is passed
        // as the length to compare against the frame width.
        if(prop.useRegion && cutOverText) {
          if(cutStringToRectWidth(hdcHypo,ref drawstr,enc.GetByteCount(drawstr),rect,out csize)) {
            w = csize.Width;
            h = csize.Height;
          }
        }

        int wd;
        switch(prop.horizontalPosition) {
        case frTextPosition.LEFT://左
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            offx += h;
          }
          break;
        case frTextPosition.RIGHT://右
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w > h) {
              if(rect.Width > h) {
                offx += rect.Width;
              }
              else {
                offx += h;
              }
            }
            else {
              if(rect.Width > w) {
                offx += rect.Width;
              }
              else {
                offx += w;
              }
            }
          }
          else if(rect.Width > w) {
            offx += rect.Width - w;
          }
          break;
        case frTextPosition.CENTER://中央
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w > h) {
              if(rect.Width > h) {
                offx += ((rect.Width - h) / 2) + h;
              }
              else {
                offx += h;
              }
            }
            else {
              if(rect.Width > w) {
                offx += ((rect.Width - w) / 2) + w;
              }
              else {
                offx += w;
              }
            }
          }
          else if(rect.Width > w) {
            offx += (rect.Width - w) / 2;
          }
          break;
        case frTextPosition.UNIFORM:
          // The gap wd is kept as a margin on each side and the rest is justified across the
          // spaces. Example: frame 1000, text 700 and 3 spaces give wd 100, so 100 is justified,
          // output starts 100 in and ends 100 short of the right edge.
          if(spacecount > 0 && rect.Width > w) {
            wd = (rect.Width - w) / spacecount;

            GDIWrapper.SetTextJustification(hdcExec, rect.Width - w - wd*2, spacecount);
            if(useMetafile ||outputMetafile) {
              GDIWrapper.SetTextJustification(hdcHypo, rect.Width - w - wd*2, spacecount);
            }

            offx += wd;
          }
          break;
        }
        switch(prop.verticalPosition) {
        case frTextPosition.BOTTOM://下
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w > h) {
              if(rect.Height > w) {
                offy += rect.Height - w;
              }
            }
            else {
              if(rect.Height > h) {
                offy += rect.Height - h;
              }
            }
          }
          else if(rect.Height > h) {
            offy += rect.Height - h;
          }
          break;
        case frTextPosition.CENTER://中央
          if(prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
            if(w > h) {
              if(rect.Height > w) {
                offy += ((rect.Height - w) / 2);
              }
            }
            else {
              if(rect.Height > h) {
                offy += ((rect.Height - h) / 2);
              }
            }
          }
          else if(rect.Height > h) {
            offy += ((rect.Height - h) / 2);
          }
          break;
        }
        int lineheight = this.ConvertV(prop.lineHeight);

        // Narrowed text goes out in one clipped call; otherwise region settings choose between
        // plain line output and wrapping or clipped output.
        if (this.narrowFontItem)
        {
          textOutPrintWithClip(lineheight, prop, drawstr, rect, offx, offy);
        }
        else if (!prop.useRegion && !prop.useRegionClip)
        {
          textOutPrint(offx, offy, drawstr, lineheight);
        }
        else
        {
          textOutPrintUseRegeon(offx, offy, rect, drawstr, lineheight, prop.useRegionClip, prop.useRegion);
        }

        // Justification persists on the context, so it is cleared to keep later text from being
        // stretched.
        if(prop.horizontalPosition == frTextPosition.UNIFORM) {
          GDIWrapper.SetTextJustification(hdcExec, 0, 0);
          if(useMetafile ||outputMetafile) {
            GDIWrapper.SetTextJustification(hdcHypo, 0, 0);
          }
        }
        if(prop.charExtraLen > 0 || prop.horizontalPosition == frTextPosition.BOTHENDS) {
          GDIWrapper.SetTextCharacterExtra(hdcExec,0);
        }
        GDIWrapper.SetTextColor(hdcExec,(int)ocolor);
        if(hsdc != IntPtr.Zero)   GDIWrapper.SelectObject(hdcExec,hsdc);
        if(dc != IntPtr.Zero)    GDIWrapper.SelectObject(hdcHypo,dc);
      }
    }

    /// <summary>
    /// Uses the layout band's height when one is known; otherwise the full printable height in base
    /// units. The value from CheckBaseUnit(MScale) is then subtracted.
    /// </summary>
    public override int MaxHeight() {
      int height = printband != null ? printband.Height : 0;
      if(height == 0) {
        if(BScale != 0) {
          height = AntiConvertV(Vertres());
        }
        else {
          height = Vertsize() * MScale;
        }
      }
      height -= CheckBaseUnit(MScale);
      return height;
    }
    /// <summary>
    /// When len exceeds the frame width, trailing characters are removed, treating each one as the
    /// font's widest character and rounding the count up. Example: 1100 against 1000 with a widest
    /// character of 40 removes 3. The result reports whether measuring the remaining text
    /// succeeded.
    /// </summary>
    private bool cutStringToRectWidth(HDC dc, ref string str, int len, FrameRectangle rect, out Size size) {
      if(len > 0 && len > rect.Width) {
        // 文字幅より狭い所に、文字を出力するプログラムになっている。
        GDIWrapper.TEXTMETRIC letter_metrics;
        GDIWrapper.GetTextMetrics(dc,out letter_metrics);
        int len2 = (len - rect.Width) / letter_metrics.tmMaxCharWidth + (((len - rect.Width) % letter_metrics.tmMaxCharWidth > 0) ? 1 : 0);
        str = str.Substring(0,str.Length - len2);
      }
      return GDIWrapper.GetTextExtentPoint32(dc,enc.GetBytes(str),enc.GetByteCount(str),out size);
    }
    /// <summary>
    /// Only BOTHENDS and UNIFORM change the text; other positions return it as is and leave
    /// spacecnt untouched. Spaces are removed, and a string of exactly two double-byte characters
    /// gets a full-width space between them. UNIFORM then returns the characters separated by
    /// single spaces, with spacecnt holding the number of gaps: "ABC" becomes "A B C" with 2.
    /// BOTHENDS returns the text without those spaces.
    /// </summary>
    private string MakeDrawText(string str, ref int spacecnt, frTextPosition pos) {
      if(pos != frTextPosition.BOTHENDS && pos != frTextPosition.UNIFORM) return str;
      string drawstr = str.Replace(" ", "");
      // Text made only of spaces comes back empty with no gaps.
      if(drawstr == "") {
        spacecnt = 0;
        return drawstr;
      }
      byte[] textbytearray = enc.GetBytes(drawstr);
      int sjiscnt = 0;
      for(int i = 0;i < textbytearray.Length;i++) {
        if((textbytearray[i] >= 0x81 && textbytearray[i] <= 0x9F) || (textbytearray[i] >= 0xE0 && textbytearray[i] <= 0xFC)) {
          sjiscnt++;
          i++;
        }
      }
      if(textbytearray.Length == 4 && sjiscnt == 2) {
        drawstr = drawstr[0] + "　" + drawstr[1];
      }
      StringBuilder sb = new StringBuilder();
      foreach(char cr in drawstr) {
        if(cr != ' ') {
          sb.Append(cr);
          sb.Append(' ');
          spacecnt++;
        }
      }
      // Drops the space added after the last character, so spacecnt ends at the character count
      // minus one. Callers start it at 0.
      sb.Remove(sb.Length-1, 1);
        spacecnt--;
      if(pos != frTextPosition.BOTHENDS) {
        drawstr = sb.ToString();
      }
      return drawstr;
    }
    /// <summary>
    /// Draws the whole string in one clipped ExtTextOut call without splitting lines. For
    /// horizontal text the clip bottom is extended by the line height and its top margin; for
    /// vertical text the frame bottom is used as is.
    /// </summary>
    protected void textOutPrintWithClip(int lineheight, frTextProperty prop, string drawstr, FrameRectangle rect, int x, int y) {
      GDIWrapper.TEXTMETRIC tm;
      GDIWrapper.GetTextMetrics(hdcHypo, out tm);
      int topmargin = 0;
      int height = tm.tmHeight;
      if(lineheight != 0) {
        topmargin = lineheight > tm.tmHeight ? (lineheight - tm.tmHeight) / 2 : 0;
        height = lineheight;
      }
      if(prop.direction == frTextDirection.VERTICAL_D_TO_U || prop.direction == frTextDirection.VERTICAL_U_TO_D || prop.direction == frTextDirection.VERTICAL_JAPANESE) {
        topmargin = 0;
        height = 0;
      }
      int charcnt = enc.GetByteCount(drawstr);
      RECT rc = new RECT();
      uint option = 0;
      RECT r;
      r.Left = rect.X;
      r.Right = rect.X + rect.Width;
      r.Top = rect.Y;
      r.Bottom = rect.Y + rect.Height + topmargin + height;
      rc = r;
      option = GDIWrapper.ETOOptions.ETO_CLIPPED;

      GDIWrapper.ExtTextOut(hdcExec, x, y, option, ref rc, enc.GetBytes(drawstr), (uint)charcnt, null);
    }
    /// <summary>
    /// Splits on CR and LF, skipping empty pieces so CRLF counts as one break, and draws each line
    /// one line height lower. Example: font height 50 and line height 80 give a top margin of 15
    /// and lines at y+15, y+95 and so on. The first failed TextOut stops output.
    /// </summary>
    protected void textOutPrint(int x, int y, string drawstr, int height) {
      GDIWrapper.TEXTMETRIC tm;
      GDIWrapper.GetTextMetrics(hdcHypo, out tm);
      int topmargin = 0;
      int h = tm.tmHeight;
      if(height != 0) {
        topmargin = height > tm.tmHeight ? (height - tm.tmHeight) / 2 : 0;
        h = height;
      }
      int cnt = 0;
      string[] strtoken = drawstr.Split(new char[] { '\n', '\r' });
      foreach(string cr in strtoken) {
        if(cr != "") {
          if(!fpTextOut(hdcExec, x, y + topmargin + h * cnt, cr))
            break;
          cnt++;
        }
      }
    }
    /// <summary>
    /// Draws character by character and wraps to a new line whenever the next character would pass
    /// the frame's right edge. Each paragraph from the CR/LF split starts on a new line. With
    /// isclip set, output stops when a line after the first would pass the frame's bottom.
    /// </summary>
    protected void textOutPrintUseRegeon(int x, int y, FrameRectangle rect, string drawstr, int height, bool isclip, bool isUseRegion) {
      GDIWrapper.TEXTMETRIC tm;
      GDIWrapper.GetTextMetrics(hdcHypo, out tm);
      int topmargin = 0;
      int h = tm.tmHeight;
      if(height != 0) {
        topmargin = height > tm.tmHeight ? (height - tm.tmHeight) / 2 : 0;
        h = height;
      }

      int cnt = 0;
      string[] strtoken = drawstr.Split(new char[] { '\n', '\r' });
      foreach(string cr in strtoken) {
        if(cr != "") {
          int width = 0;
          foreach(char ss in cr) {
            string sl = new string(ss, 1);
            Size ptemp;
            if(GDIWrapper.GetTextExtentPoint32(hdcHypo, enc.GetBytes(sl),enc.GetByteCount(sl), out ptemp)) {
              //範囲を超えるようで有れば、段落単位で折り返す
              if(width + ptemp.Width  > rect.Width) {
                // When the running program's main module name contains a specific text and
                // clipping is on, output ends at the first overflow instead of wrapping.
                var p = Process.GetCurrentProcess();
                if(p.MainModule.ModuleName.Contains("YKokyaku") ) {
                  if(isclip) {
                    return;
                  }
                }
                width = 0;
                cnt++;
              }
              if (0 != cnt)
              {
                if (isclip && (y + topmargin + ptemp.Height + h * cnt) > rect.Y + rect.Height)
                {
                  return;
                }
              }
            }
            if(!fpTextOut(hdcExec, x + width, y + topmargin + h * cnt, sl))
              break;
            width += ptemp.Width;
          }
          cnt++;
        }
      }
    }
    /// <summary>
    /// The layout band is the smaller of the printable area and the paper size, both in base units,
    /// and it is stored in printband for MaxHeight. The paper size is used only when it is smaller
    /// than horzsize or vertsize times 10; a zero on either side yields the other.
    /// </summary>
    public override void GetLayoutBand(FrameRectangle rect) {
      int devW = 0;
      int devH = 0;
      int psW = 0;
      int psH = 0;
      if(BScale != 0) {
        devW = DotToBaseUnit(Horzres(),DpiH(),MScale,BScale);
        devH = DotToBaseUnit(Vertres(),Dpi(),MScale,BScale);
        if(!papersize.IsNonSize()) {
          psW = (Horzsize() * 10 > papersize.Width) ? (Int32)(papersize.Width * (DpiH() / (25.4 * MScale))) : Horzres();
          psH = (Vertsize() * 10 > papersize.Height) ? (Int32)(papersize.Height * (Dpi() / (25.4 * MScale))) : Vertres();
          psW = DotToBaseUnit(psW, DpiH(), MScale, BScale);
          psH = DotToBaseUnit(psH, Dpi(), MScale, BScale);
        }
      }
      else {
        devW = Horzsize() * MScale;
        devH = Vertsize() * MScale;
        if(!papersize.IsNonSize()) {
          // MScale / 10 is integer division, so with MScale below 10 the paper size becomes 0 and
          // the device size is used.
          psW = (Horzsize() * 10 > papersize.Width) ? papersize.Width * (MScale / 10) : Horzsize() * MScale;
          psH = (Vertsize() * 10 > papersize.Height) ? papersize.Height * (MScale / 10) : Vertsize() * MScale;
        }
      }
      int x = 0, y = 0;
      if(psW == 0) { x = devW; }
      else if(devW == 0) { x = psW; }
      else { x = (devW > psW) ? psW : devW; }
      if(psH == 0) { y = devH; }
      else if(devH == 0) { y = psH; }
      else { y = (devH > psH) ? psH : devH; }
      rect.Configure(0,0,x,y);
      printband = new FrameRectangle(rect.X, rect.Y, rect.Width, rect.Height);
    }
    /// <summary>
    /// Band, start and end hooks do nothing here; the job starts and ends in BeginDocument and
    /// EndDocument.
    /// </summary>
    public override void GetNextBand(FrameRectangle frame) {
    }
    public override void StartPrint() {
    }
    public override void EndPrint() {
    }
    /// <summary>
    /// Uses a metafile context writing to metaFileName when useMetafile is set, and a dummy context
    /// otherwise.
    /// </summary>
    protected HDC getMetaDC(HDC dc) {
      if(useMetafile) {
        return HDC.CreateMetaFileHDC(metaFileName);
      }
      return HDC.CreateDummyHDC();
    }
    /// <summary>
    /// Resolves the printer name, driver and port, builds its DEVMODE with any requested
    /// orientation, and creates the printer context. If the printer cannot be opened, it returns a
    /// dummy context.
    /// </summary>
    protected HDC getPrinterDC() {
      String prnName = "";
      String devName = "";
      String portName = "";
      IntPtr hPrinter = IntPtr.Zero;

      SpoolWrapper.DEVMODE pDevMode = null;
      // With no printer set, the system default printer's name is used; its driver and port are
      // read from PRINTER_INFO_2 after opening it.
      if(string.IsNullOrEmpty(printer)) {

        PrintDocument pDoc = new PrintDocument();
        prnName = pDoc.PrinterSettings.PrinterName;
      }
      else if(PdfDevice.isPDFOutput(printer)) {
        portName = XpsDevice.XpsPortName;
        devName = XpsDevice.XpsDriverName;
        prnName = XpsDevice.XpsWriterName;
      }
      else {
        // A configured printer is given as "name", "name,driver" or "name,driver,port".
        var info = printer.Split(',');
        if(info.Length > 2) {
          portName = info[2];
        }
        if(info.Length > 1) {
          devName = info[1];
        }
        prnName = info[0];
      }

      SpoolWrapper.OpenPrinter(prnName, out hPrinter, IntPtr.Zero);
      SpoolWrapper.PRINTER_INFO_2 pi2;
      if(string.IsNullOrEmpty(printer)) {
        SpoolWrapper.GetPrinterInfo(hPrinter, out pi2);
        portName = pi2.pPortName;
        devName = pi2.pDriverName;
      }
      if(hPrinter == IntPtr.Zero) {
        return HDC.CreateDummyHDC();
      }

      // Without supplied settings, the driver's defaults are fetched. They are passed back with
      // the new orientation when an orientation change or paper size is pending; otherwise the
      // printer's current orientation is recorded.
      if(devmode_inputed == false) {
        SpoolWrapper.DocumentProperties(IntPtr.Zero
                                ,hPrinter
                                ,prnName
                                ,out pDevMode
                                ,null);

        if(chgPrinterMode || !papersize.IsNonSize()) {
          SpoolWrapper.DEVMODE dv = pDevMode;
          try {
            if(chgPrinterMode && printerOrientaion != 0) {
              dv.dmOrientation = (Int16)printerOrientaion;
            }
            SpoolWrapper.DocumentProperties(IntPtr.Zero
                                    ,hPrinter
                                    ,prnName
                                    ,out pDevMode
                                    ,dv);
          }
          finally {
            // The first DEVMODE is released after the merged one replaces it in pDevMode.
            if(dv != null) dv.Dispose();
          }
        }
        else if(Enum.IsDefined(typeof(Orientation), (Int32)pDevMode.dmOrientation)) {
          printerOrientaion= (Orientation)pDevMode.dmOrientation;
        }
      }
      else {
        // Supplied settings receive a pending orientation and are merged by the driver; the
        // orientation that results is recorded.
        if(chgPrinterMode && printerOrientaion != 0) {
          devmode.devmode.dmOrientation = (Int16)printerOrientaion;
        }

        SpoolWrapper.DocumentProperties(IntPtr.Zero,hPrinter,prnName,out pDevMode,devmode.devmode);

        if(Enum.IsDefined(typeof(Orientation),(Int32)pDevMode.dmOrientation)) {
          printerOrientaion = (Orientation)pDevMode.dmOrientation;
        }
      }

      SpoolWrapper.ClosePrinter(hPrinter);

      HDC hdc = HDC.CreateHDC(devName, prnName, portName, pDevMode);
      // CreateHDC has already consumed the DEVMODE, so it is released right away.
      pDevMode.Dispose();

      return hdc;
    }
    /// <summary>
    ///    印刷し ます。
    /// </summary>
    /// <param name="page">ページ番号</param>
    /// <param name="canCancel">キャンセル可能か</param>
    public override void BeginPage(Int32 page,bool canCancel) {
      // After cancel or a device error, the page is not started at all.
      if(!cDialogIsSelectCancel() && !device_error) {
        nowpage = page;
        cDialogBeginPageAction(nowpage,canCancel);
        int resp = GDIWrapper.StartPage(hdcExec);

        // A StartPage result of zero or less marks the device as failed, so all later drawing is
        // skipped, but defaults are still selected.
        if(resp <= 0) {
          device_error = true;
        }
        SelectDefaultObject();
        GDIWrapper.SetBkMode(hdcExec, GDIWrapper.BKMode.TRANSPARENT);
	  }
	}
    /// <summary>
	///    用紙の排出 
	/// </summary>
    public override bool FinishPage() {
      // A negative EndPage result marks a device error unless the user cancelled. A full spool
      // disk also shows its message. The return value tells the caller whether to go on to the
      // next page.
      int resp = GDIWrapper.EndPage(hdcExec);
      if(resp < 0) {
        if(!cDialogIsSelectCancel()) {
          device_error = true;
        }
        if(resp == (int)GDIWrapper.PrintError.SP_OUTOF_DISK) {
          dispErrorMessage(PD_OUTOF_DISKSP);
        }
      }
      SelectDefaultObject();
      GDIWrapper.SetBkMode(hdcExec, GDIWrapper.BKMode.TRANSPARENT);
      return (!cDialogIsSelectCancel() && !device_error);
    }
    ///	<summary>
    ///	印刷バッチの開始 	
    ///  印刷物のタイトルとページ数を指定し、印刷バッチを開始します。
    ///	</summary>
    ///	<param name="str">印刷物のタイトルです。</param>
    ///	<param name="num">印刷物のページ数です。</param>
    public override void BeginDocument(string str, Int32 num) {
      // Any contexts left from an earlier document are disposed before new ones are created.
      setTitle(str);
      GC.Collect();
      if(hdcHypo != null)
        hdcHypo.Dispose();
      if(hdcExec != null)
        hdcExec.Dispose();
      hdcHypo = null;
      hdcExec = null;
      GC.Collect();
      // Without a metafile, both fields refer to the same printer context. With one, the printer
      // context is used for measuring and the metafile context receives the drawing.
      if(!useMetafile) {
        hdcExec = getPrinterDC();
        hdcHypo = hdcExec;
      }
      else {
        hdcHypo = getPrinterDC();
        hdcExec = getMetaDC(hdcHypo);
      }
      // A context that could not be created shows the missing-driver message, if a dialog exists,
      // and throws.
      if((useMetafile && hdcHypo.IsInvalid) || (!useMetafile && hdcExec.IsInvalid)) {
        dispErrorMessage(PD_NOTFOUND_DRIVER);
        throw new System.SystemException("指定したプリンターのドライバーが見つかりませんでした。");
      }

	    
      GDIWrapper.SetBkMode(hdcExec, GDIWrapper.BKMode.TRANSPARENT);

      // All dpi and size values come from the printer context, even when drawing goes to a
      // metafile.
      dpi = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.LOGPIXELSY);

      dpi_h = GDIWrapper.GetDeviceCaps(hdcHypo , GDIWrapper.DeviceCap.LOGPIXELSX);

      horzsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZSIZE);

      horzres= GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.HORZRES);

      vertsize = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTSIZE);
      vertres = GDIWrapper.GetDeviceCaps(hdcHypo, GDIWrapper.DeviceCap.VERTRES);

      SelectDefaultObject();

      // The abort callback must be registered before StartDoc so it covers the whole job.
      abortproc =  dlgM != null ? dlgM.AbortProc() : null;
      if(abortproc != null)
        GDIWrapper.SetAbortProc(hdcExec,abortproc);
      hcanceldlg = cDialogHandle();
      // Only a real printer job gets StartDoc; a metafile is closed in EndDocument instead. A
      // negative result throws.
      if(!useMetafile) {
        // 印刷物のタイトル等を指定し状態監視を開始する
        GDIWrapper.DOCINFO docinfo = new GDIWrapper.DOCINFO();
        docinfo.lpszDocName = title;
        docinfo.lpszOutput = null;
        var resp = GDIWrapper.StartDoc(hdcExec,ref docinfo);
        if(resp < 0) {
          throw new System.SystemException("GDIWrapper.StartDocが失敗しました。戻り値:" + resp);
        }
      }
	}
    ///	<summary>
    ///	印刷バッチの終了 	
    ///  印刷バッチを終了し、ページ送りをします。
    ///	</summary>
    ///	<param name="execprint">印刷を行うかどうか</param>
    public override void EndDocument(bool execprint) {
      // On cancel or error, the job is aborted when the dialog reports an abort or the device
      // failed; otherwise it is ended so that pages already sent are kept. With execprint false
      // the job is aborted, and otherwise it is ended normally.
      if(cDialogIsSelectCancel() || device_error) {
        if(cDialogIsAbort() || device_error) {
          GDIWrapper.AbortDoc(hdcExec);
        }
        else if(!useMetafile) {
          GDIWrapper.EndDoc(hdcExec);
        }
      }
      else if(!execprint) {
        GDIWrapper.AbortDoc(hdcExec);
      }
      else if(!useMetafile) {
        GDIWrapper.EndDoc(hdcExec);
      }
 
      FreeDefaultObject();

      // With a metafile, closing it yields the handle stored in hmf for later use.
      if(!useMetafile) {
        hdcExec.Dispose();
      }
      else {
        hmf = ((MetaFileDC)hdcExec).CloseMetaFile();
      }
      hdcHypo.Dispose();
      hdcHypo = null;
      GC.Collect();
    }
    /// <summary>
    /// Printable page size in base units, computed as in MaxPrintableArea.
    /// </summary>
    public override FrameSize PaperSizeUnitBase() {
      Int32 devH, devV;

      if(BScale != 0) {
        devH = DotToBaseUnit(Horzres(), DpiH(), MScale, BScale);
        devV = DotToBaseUnit(Vertres(), Dpi(), MScale, BScale);
      }
      else {
        devH = Horzsize() * MScale;
        devV = Vertsize() * MScale;
      }
      return new FrameSize(devH, devV);
    }
    public override void AntiConvertFrameRect(FrameRectangle to, FrameRectangle from) {
      to.Configure(AntiConvertH(from.X),AntiConvertV(from.Y),AntiConvertH(from.Width),AntiConvertV(from.Height));
    }
    protected void AntiConvertFramePoint(ref FramePoint to, FramePoint from) {
      to.Move(AntiConvertH(from.X),AntiConvertV(from.Y));
    }
    /// <summary>
    /// Dots to base units using horizontal dpi; ConvertH and ConvertV go the other way. All four
    /// depend on the dpi read in BeginDocument.
    /// </summary>
    protected Int32 AntiConvertH(Int32 p) {
      return DotToBaseUnit(p,dpi_h,MScale,BScale);
    }
    protected Int32 AntiConvertV(Int32 p) {
      return DotToBaseUnit(p,dpi,MScale,BScale);
    }
    public override void ConvertFrameRect(FrameRectangle to,FrameRectangle from) {
      to.Configure(ConvertH(from.X),ConvertV(from.Y),ConvertH(from.Width),ConvertV(from.Height));
    }
    public override void ConvertFramePoint(ref FramePoint to,FramePoint from) {
      to.Move(ConvertH(from.X),ConvertV(from.Y));
    }
    protected Int32 ConvertH(Int32 p) {
      return BaseUnittoDot(p,dpi_h,MScale,BScale);
    }
    protected Int32 ConvertV(Int32 p) {
      return BaseUnittoDot(p,dpi,MScale,BScale);
    }
    public void CallNoPrintAction() {
      cDialogNoPrintAction();
    }
    public void CallOuterRangePageAction() {
      cDialogOuterRangePageAction();
    }
    /// <summary>
    /// Converts the right and bottom edges themselves rather than the width and height, so each
    /// edge is rounded once.
    /// </summary>
    public void RectConvert(FrameRectangle rect, ref RECT rc) {
      rc.Left = ConvertH(rect.X);
      rc.Right = ConvertH((rect.X + rect.Width));
      rc.Top = ConvertV(rect.Y);
      rc.Bottom = ConvertV((rect.Y + rect.Height));
    }
    public HDC DC() {
      return hdcExec;
    }
    /// <summary>
    /// Picks the largest candidate font size whose text passes the size test supplied by
    /// ExtendDataReader, and writes it to textproperty.font.size. It does nothing on a device
    /// error, on empty text, or when no generator is available.
    /// </summary>
    public override void RecalcFontSize(Frame.Frame frame, string context, int id, ref frTextProperty textproperty) {
      if(device_error) return;
      if(string.IsNullOrEmpty(context)) return;

      int spacecount = 0;
      var drawstr = MakeDrawText(context, ref spacecount, textproperty.horizontalPosition);
      var strArray = drawstr.Split(new char[] { '\n', '\r' });

      IEnumerable<short> fonts;
      Func<FrameSize, bool> test;
      Func<short> defaultFontSize;
      if (!Obtato.CommonApp.Print.xml.ExtendDataReader.GetFontSizeGenerator(frame, new FrameSize(this.ConvertH(frame.Width), this.ConvertV(frame.Height)), id, out fonts, out test, out defaultFontSize)) return;

      try
      {
        // Letter spacing is applied on hdcHypo during measuring and always reset in the finally
        // block.
        if (textproperty.charExtraLen > 0)
        {
          int charextralen = this.ConvertH(textproperty.charExtraLen);
          GDIWrapper.SetTextCharacterExtra(hdcHypo, charextralen);
        }

        // Each candidate is tried on a copy, so textproperty changes only once the final size is
        // known.
        var work = textproperty;

        var list = new List<short>();
        foreach (var x in fonts)
        {
          short fontsize;
          if (this.BScale != 0)
          {
            // With BScale set, candidates are scaled by BScale / 10. Example: BScale 20 turns 10
            // into 20.
            fontsize = (short)(x * (this.BScale / 10.0));
          }
          else
          {
            fontsize = x;
          }

          work.font.size = fontsize;
          var lf = this.CustomFont(work, default_font.logfont);
          IntPtr dc = IntPtr.Zero;
          using (var font = new HFONT(lf))
          {
            dc = GDIWrapper.SelectObject(hdcHypo, font);
            try
            {
              // Width is the widest line; height comes from DrawText with DT_CALCRECT and word
              // breaks at that width.
              var width = strArray.Select(line =>
              {
                Size size;
                GDIWrapper.GetTextExtentPoint32(hdcHypo, enc.GetBytes(line), enc.GetByteCount(line), out size);
                return size.Width;
              }).Max();
              var rect = new RECT() { Right = width };
              var height = GDIWrapper.DrawText(hdcHypo, drawstr, -1, ref rect, GDIWrapper.DrawTextFlags.DT_CALCRECT | GDIWrapper.DrawTextFlags.DT_WORDBREAK);

              if (test(new FrameSize(width, height)))
              {
                list.Add(fontsize);
              }
            }
            finally
            {
              if (dc != IntPtr.Zero)
              {
                GDIWrapper.SelectObject(hdcHypo, dc);
              }
            }
          }
          // -1 is added for every candidate, so when none fits the maximum is -1 and the default
          // size is used.
          list.Add(-1);
        }
        // With no candidates at all the list is empty, giving 0, which also falls back to the
        // default size scaled the same way.
        var genuineValue = list.Count() == 0 ? (short)0 : list.Max();
        if (genuineValue > 0)
        {
          textproperty.font.size = genuineValue;
        }
        else if (BScale != 0)
        {
          textproperty.font.size = (short)(defaultFontSize() * (this.BScale / 10.0));
        }
        else
        {
          textproperty.font.size = defaultFontSize();
        }
      }
      finally
      {
        GDIWrapper.SetTextCharacterExtra(hdcHypo, 0);
      }
    }

    /// <summary>
    /// 引数の帳票枠の内容を、集計予定表で使用する、
    /// 非印字の背景色を印字するために使用する。
    /// </summary>
    public void ClearBackground(FrameRectangle rect)
    {
      // Selects the stock null brush, aligns the brush origin as DrawRectangle does, and draws the
      // rectangle, so only the pen currently selected on hdcExec marks it.
      FrameRectangle f = new FrameRectangle();
      this.ConvertFrameRect(f, rect);

      IntPtr hsdc = IntPtr.Zero;

      using (HBRUSH db = new HBRUSH(HBRUSH.StockObjects.NULL_BRUSH))
      {
        int x2 = f.X + f.Width;
        int y2 = f.Y + f.Height;
        GDIWrapper.UnrealizeObject(db);
        System.Drawing.Point[] pt = { new System.Drawing.Point(f.X, f.Y) };
        GDIWrapper.LPtoDP(hdcExec, pt, pt.Length);
        GDIWrapper.SetBrushOrgEx(hdcExec, pt[0].X % 8, pt[0].Y % 8, IntPtr.Zero);
        hsdc = GDIWrapper.SelectObject(hdcExec, db);
        fpRectangle(hdcExec, f.X, f.Y, x2, y2);
      }

    }
  }
}
