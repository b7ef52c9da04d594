/*
 * Wraps a native DEVMODE buffer that the StructWrapper base holds through a pointer, and reads or
 * writes each field at a byte offset the main constructor computes once from the chosen text
 * encoding. The typed properties are thin accessors over those offsets, so every read and write
 * goes straight to unmanaged memory. GetXElement turns the buffer into a PrinterDEVMODE XML
 * element. It emits only the fields whose DmFlags bit is set in dmFields, plus the driver-private
 * bytes as base64. The XElement constructor rebuilds a Unicode-layout buffer from that same shape,
 * while CloneNew copies the buffer and the PrintTicket methods convert to and from a
 * System.Printing PrintTicket through PrintTicketConverter.
 */
using System;
using System.Text;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    #region DEVMODE
    /// <summary>
    /// DEVMODE 構造体は，アプリケーションプログラムとデバイスドライバ間での
    /// デバイスに依存する初期化データを交換するために使用される．
    /// メモリはアプリケーションプログラムが割り当て，
    /// 必要に応じてデバイスドライバが，構造体のデバイス依存部分にアクセスすることにより
    /// データを交換する．デバイス依存部分は，
    /// dmDeviceName メンバから dmFields メンバまでで，
    /// Windows に関わる部分と dmDriverExtra メンバ以降でドライバが使用する．
    /// </summary>
    public class DEVMODE : StructWrapper
    {
        /** <summary>デバイス名領域のバイト数</summary>*/
        public readonly int CCHDEVICENAME;
        /** <summary>フォーム名領域のバイト数</summary>*/
        public readonly int CCHFORMNAME;

        /// <summary>
        /// Byte offsets from the start of the buffer, all assigned in the main constructor by
        /// adding each field's size to an earlier offset with no padding; with Encoding.Unicode
        /// they run from 0 for the device name up to 216 for dmPanningHeight.
        /// </summary>
        private readonly int _offset_dmDeviceName;
        private readonly int _offset_dmSpecVersion;
        private readonly int _offset_dmDriverVersion;
        private readonly int _offset_dmSize;
        private readonly int _offset_dmDriverExtra;
        private readonly int _offset_dmFields;
        private readonly int _offset_dmOrientation;
        private readonly int _offset_dmPaperSize;
        private readonly int _offset_dmPaperLength;
        private readonly int _offset_dmPaperWidth;
        private readonly int _offset_dmScale;
        private readonly int _offset_dmCopies;
        private readonly int _offset_dmDefaultSource;
        private readonly int _offset_dmPrintQuality;
        /// <summary>
        /// dmPosition's two ints start at the same offset as dmOrientation, so X shares bytes with
        /// dmOrientation and dmPaperSize and Y with dmPaperLength and dmPaperWidth; the display
        /// fields that follow overlay the rest of the printer block in the same way.
        /// </summary>
        private readonly int _offset_dmPosition_x;
        private readonly int _offset_dmPosition_y;
        private readonly int _offset_dmDisplayOrientation;
        private readonly int _offset_dmDisplayFixedOutput;
        private readonly int _offset_dmColor;
        private readonly int _offset_dmDuplex;
        private readonly int _offset_dmYResolution;
        private readonly int _offset_dmTTOption;
        private readonly int _offset_dmCollate;
        private readonly int _offset_dmFormName;
        private readonly int _offset_dmLogPixels;
        private readonly int _offset_dmBitsPerPel;
        private readonly int _offset_dmPelsWidth;
        private readonly int _offset_dmPelsHeight;
        private readonly int _offset_dmDisplayFlags;
        /// <summary>
        /// Same offset as _offset_dmDisplayFlags, so dmNup and dmDisplayFlags read and write the
        /// same four bytes.
        /// </summary>
        private readonly int _offset_dmNup;
        private readonly int _offset_dmDisplayFrequency;
        private readonly int _offset_dmICMMethod;
        private readonly int _offset_dmICMIntent;
        private readonly int _offset_dmMediaType;
        private readonly int _offset_dmDitherType;
        private readonly int _offset_dmReserved1;
        private readonly int _offset_dmReserved2;
        private readonly int _offset_dmPanningWidth;
        private readonly int _offset_dmPanningHeight;
        /// <summary>
        /// First byte after the fixed fields, where the dmDriverExtra driver-private bytes begin:
        /// 220 with Encoding.Unicode and 156 when 'a' encodes to one byte.
        /// </summary>
        private readonly int _offset_ExtendData;
        /// <summary>
        /// Kept so CloneNew can wrap the copy with the same layout as this instance.
        /// </summary>
        private readonly Encoding _encode;

        /// <summary>
        /// Decoded from and encoded into a fixed field of CCHDEVICENAME bytes at offset 0 through
        /// the base wrapper's string accessors.
        /// </summary>
        public string dmDeviceName
        {
            get { return GetValue(_offset_dmDeviceName, CCHDEVICENAME); }
            set { SetValue(_offset_dmDeviceName, CCHDEVICENAME, value); }
        }
        /// <summary>DEVMODE 構造体を定義している Windows のバージョンを指定</summary>
        public ushort dmSpecVersion
        {
            // A UInt16 right after the device name, at offset 64 with Unicode names.
            get { return GetValue<UInt16>(_offset_dmSpecVersion); }
            set { SetValue<UInt16>(_offset_dmSpecVersion, value); }
        }
        /// <summary>デバイスドライバのバージョンを指定</summary>
        public ushort dmDriverVersion
        {
            get { return GetValue<UInt16>(_offset_dmDriverVersion); }
            set { SetValue<UInt16>(_offset_dmDriverVersion, value); }
        }
        /// <summary>DEVMODE 構造体の大きさを指定</summary>
        public ushort dmSize
        {
            // Read from the buffer rather than from the computed layout; CloneNew, GetPrintTicket
            // and the XML constructor size their buffers as dmSize plus dmDriverExtra, so this
            // value must describe the fixed part actually present.
            get { return GetValue<UInt16>(_offset_dmSize); }
            set { SetValue<UInt16>(_offset_dmSize, value); }
        }
        /// <summary>ドライバの配布情報を記録した構造体のバイト数</summary>
        public ushort dmDriverExtra
        {
            // Byte count of the driver-private block at _offset_ExtendData; when it is 0 no
            // ExtendData element is read or written.
            get { return GetValue<UInt16>(_offset_dmDriverExtra); }
            set { SetValue<UInt16>(_offset_dmDriverExtra, value); }
        }
        /// <summary>デバイスドライバが実装している項目の種類を指定</summary>
        public UInt32 dmFields
        {
            // Bitmask of DmFlags bits; GetXElement and the XML constructor test it to decide which
            // optional fields are written or read.
            get { return GetValue<UInt32>(_offset_dmFields); }
            set { SetValue<UInt32>(_offset_dmFields, value); }
        }
        /// <summary>オリエンテーションを指定</summary>
        public Int16 dmOrientation
        {
            // Shares its two bytes with the first two bytes of dmPosition.X, at offset 76 with
            // Encoding.Unicode.
            get { return GetValue<Int16>(_offset_dmOrientation); }
            set { SetValue<Int16>(_offset_dmOrientation, value); }
        }
        /// <summary>印刷する用紙のサイズを指定</summary>
        public Int16 dmPaperSize
        {
            get { return GetValue<Int16>(_offset_dmPaperSize); }
            set { SetValue<Int16>(_offset_dmPaperSize, value); }
        }
        /// <summary>用紙の長さを指定</summary>
        public Int16 dmPaperLength
        {
            get { return GetValue<Int16>(_offset_dmPaperLength); }
            set { SetValue<Int16>(_offset_dmPaperLength, value); }
        }

        /// <summary>用紙の幅を指定</summary>
        public Int16 dmPaperWidth
        {
            get { return GetValue<Int16>(_offset_dmPaperWidth); }
            set { SetValue<Int16>(_offset_dmPaperWidth, value); }
        }
        /// <summary>変換後の出力結果を印刷するときの倍率を指定</summary>
        public Int16 dmScale
        {
            get { return GetValue<Int16>(_offset_dmScale); }
            set { SetValue<Int16>(_offset_dmScale, value); }
        }
        /// <summary>印刷部数</summary>
        public Int16 dmCopies
        {
            get { return GetValue<Int16>(_offset_dmCopies); }
            set { SetValue<Int16>(_offset_dmCopies, value); }
        }
        /// <summary>給紙トレイ</summary>
        public Int16 dmDefaultSource
        {
            get { return GetValue<Int16>(_offset_dmDefaultSource); }
            set { SetValue<Int16>(_offset_dmDefaultSource, value); }
        }
        /// <summary>用紙への印刷設定</summary>
        public Int16 dmPrintQuality
        {
            get { return GetValue<Int16>(_offset_dmPrintQuality); }
            set { SetValue<Int16>(_offset_dmPrintQuality, value); }
        }
        /// <summary>画面の描画を始める位置を指定</summary>
        public System.Drawing.Point dmPosition
        {
            // Built from two 4-byte ints at _offset_dmPosition_x and _offset_dmPosition_y; the
            // setter writes both, overwriting the four Int16 printer fields from dmOrientation to
            // dmPaperWidth.
            get { return new System.Drawing.Point(GetValue<int>(_offset_dmPosition_x), GetValue<int>(_offset_dmPosition_y)); }
            set
            {
                SetValue<int>(_offset_dmPosition_x, value.X);
                SetValue<int>(_offset_dmPosition_y, value.Y);
            }
        }
        /// <summary>ディスプレイの向き</summary>
        public UInt32 dmDisplayOrientation
        {
            // Overlays dmScale and dmCopies, at offset 84 with Encoding.Unicode.
            get { return GetValue<UInt32>(_offset_dmDisplayOrientation); }
            set { SetValue<UInt32>(_offset_dmDisplayOrientation, value); }
        }
        /// <summary>ディスプレイの出力モードを指定</summary>
        public UInt32 dmDisplayFixedOutput
        {
            // Overlays dmDefaultSource and dmPrintQuality, at offset 88 with Encoding.Unicode.
            get { return GetValue<UInt32>(_offset_dmDisplayFixedOutput); }
            set { SetValue<UInt32>(_offset_dmDisplayFixedOutput, value); }
        }
        /// <summary>カラー印刷が可能かどうかを指定</summary>
        public Int16 dmColor
        {
            // First field after the overlaid block, 16 bytes past dmOrientation, at offset 92 with
            // Encoding.Unicode.
            get { return GetValue<Int16>(_offset_dmColor); }
            set { SetValue<Int16>(_offset_dmColor, value); }
        }
        /// <summary>両面印刷が可能かどうかを指定</summary>
        public Int16 dmDuplex
        {
            get { return GetValue<Int16>(_offset_dmDuplex); }
            set { SetValue<Int16>(_offset_dmDuplex, value); }
        }
        /// <summary>Y方向のプリンタ解像度</summary>
        public Int16 dmYResolution
        {
            get { return GetValue<Int16>(_offset_dmYResolution); }
            set { SetValue<Int16>(_offset_dmYResolution, value); }
        }
        /// <summary>TrueType フォントを印刷する方法を指定</summary>
        public Int16 dmTTOption
        {
            get { return GetValue<Int16>(_offset_dmTTOption); }
            set { SetValue<Int16>(_offset_dmTTOption, value); }
        }
        /// <summary>部単位での印刷が可能かどうかを指定</summary>
        public Int16 dmCollate
        {
            get { return GetValue<Int16>(_offset_dmCollate); }
            set { SetValue<Int16>(_offset_dmCollate, value); }
        }
        /// <summary>用紙の名前</summary>
        public string dmFormName
        {
            // Same fixed-width string handling as dmDeviceName, over CCHFORMNAME bytes starting at
            // offset 102 with Encoding.Unicode.
            get { return GetValue(_offset_dmFormName, CCHFORMNAME); }
            set { SetValue(_offset_dmFormName, CCHFORMNAME, value); }
        }
        /// <summary>DPI (dots per inch) を指定</summary>
        public UInt16 dmLogPixels
        {
            get { return GetValue<UInt16>(_offset_dmLogPixels); }
            set { SetValue<UInt16>(_offset_dmLogPixels, value); }
        }
        /// <summary>色の深さを指定</summary>
        public UInt32 dmBitsPerPel
        {
            // At 168 with Unicode names, directly after the 2-byte dmLogPixels.
            get { return GetValue<UInt32>(_offset_dmBitsPerPel); }
            set { SetValue<UInt32>(_offset_dmBitsPerPel, value); }
        }
        /// <summary>印刷可能領域の水平方向のサイズを指定</summary>
        public UInt32 dmPelsWidth
        {
            get { return GetValue<UInt32>(_offset_dmPelsWidth); }
            set { SetValue<UInt32>(_offset_dmPelsWidth, value); }
        }
        /// <summary>印刷可能領域の垂直方向のサイズを指定</summary>
        public UInt32 dmPelsHeight
        {
            get { return GetValue<UInt32>(_offset_dmPelsHeight); }
            set { SetValue<UInt32>(_offset_dmPelsHeight, value); }
        }
        /// <summary>ディスプレイに表示可能な色数を指定</summary>
        public UInt32 dmDisplayFlags
        {
            // Reads the same bytes as dmNup, so setting either one changes the other.
            get { return GetValue<UInt32>(_offset_dmDisplayFlags); }
            set { SetValue<UInt32>(_offset_dmDisplayFlags, value); }
        }
        /// <summary>
        /// 印刷時の１ページの縮小されたページ数．
        /// 1 ページあたりの印刷ページ数が 1 ページの場合は DMNUP_SYSTEM (= 1)，
        /// 1 ページあたりの印刷ページ数が 2 ページ以上の場合は，
        /// 1 ページあたりのページ数 x 100 + DMNUP_SYSTEM (= 2) をそれぞれ指定
        /// </summary>
        public UInt32 dmNup
        {
            get { return GetValue<UInt32>(_offset_dmNup); }
            set { SetValue<UInt32>(_offset_dmNup, value); }
        }
        /// <summary>画面の描画の際に制御するディスプレイ装置のリフレッシュレートを指定</summary>
        public UInt32 dmDisplayFrequency
        {
            get { return GetValue<UInt32>(_offset_dmDisplayFrequency); }
            set { SetValue<UInt32>(_offset_dmDisplayFrequency, value); }
        }
        /// <summary>ICM を処理する主体を指定</summary>
        public UInt32 dmICMMethod
        {
            get { return GetValue<UInt32>(_offset_dmICMMethod); }
            set { SetValue<UInt32>(_offset_dmICMMethod, value); }
        }
        /// <summary>ICM 方法を指定</summary>
        public UInt32 dmICMIntent
        {
            get { return GetValue<UInt32>(_offset_dmICMIntent); }
            set { SetValue<UInt32>(_offset_dmICMIntent, value); }
        }
        /// <summary>用紙の種類を指定</summary>
        public UInt32 dmMediaType
        {
            get { return GetValue<UInt32>(_offset_dmMediaType); }
            set { SetValue<UInt32>(_offset_dmMediaType, value); }
        }
        /// <summary>ディザリングの種類を指定</summary>
        public UInt32 dmDitherType
        {
            get { return GetValue<UInt32>(_offset_dmDitherType); }
            set { SetValue<UInt32>(_offset_dmDitherType, value); }
        }
        /// <summary>デバイスドライバが使用するもので，アプリケーションプログラムで使用してはならない</summary>
        public UInt32 dmReserved1
        {
            // No DmFlags bit covers the reserved fields, so GetXElement never writes them and the
            // XML constructor never sets them.
            get { return GetValue<UInt32>(_offset_dmReserved1); }
            set { SetValue<UInt32>(_offset_dmReserved1, value); }
        }
        /// <summary>デバイスドライバが使用するもので，アプリケーションプログラムで使用してはならない</summary>
        public UInt32 dmReserved2
        {
            get { return GetValue<UInt32>(_offset_dmReserved2); }
            set { SetValue<UInt32>(_offset_dmReserved2, value); }
        }
        /// <summary>パンニングする量の水平方向の大きさを指定</summary>
        public UInt32 dmPanningWidth
        {
            get { return GetValue<UInt32>(_offset_dmPanningWidth); }
            set { SetValue<UInt32>(_offset_dmPanningWidth, value); }
        }
        /// <summary>パンニングする量の垂直方向の大きさを指定</summary>
        public UInt32 dmPanningHeight
        {
            // Last fixed field; the driver-private block starts 4 bytes after it.
            get { return GetValue<UInt32>(_offset_dmPanningHeight); }
            set { SetValue<UInt32>(_offset_dmPanningHeight, value); }
        }
        /// <summary>
        /// Bit values for dmFields, bits 0 through 29, one per optional field; the code tests each
        /// with (flags &amp; X) == X, and dmDisplayFlags and dmNup have separate bits although they
        /// share storage.
        /// </summary>
        [Flags]
        public enum DmFlags : uint
        {
            /** <summary>印刷方向の指定が有効</summary>*/
            DM_ORIENTATION = 0x00000001,
            /** <summary>用紙サイズの指定が有効</summary>*/
            DM_PAPERSIZE = 0x00000002,
            /** <summary>用紙長さの指定が有効</summary>*/
            DM_PAPERLENGTH = 0x00000004,
            /** <summary>用紙幅の指定が有効</summary>*/
            DM_PAPERWIDTH = 0x00000008,
            /** <summary>拡大率の指定が有効</summary>*/
            DM_SCALE = 0x00000010,
            /* Windows 95/98/Me, Windows 2000/XP:  描画の開始位置の指定が有効 */
            DM_POSITION = 0x00000020,
            /* Windows 95/98/Me, Windows 2000/XP:  nup printing の指定が有効 */
            DM_NUP = 0x00000040,
            /* Windows 95/98/Me, Windows 2000/XP:  画面の向きの指定が有効 */
            DM_DISPLAYORIENTATION = 0x00000080,
            /** <summary>印刷部数指定が有効</summary>*/
            DM_COPIES = 0x00000100,
            /** <summary>用紙トレイの指定が有効</summary>*/
            DM_DEFAULTSOURCE = 0x00000200,
            /** <summary>印刷品質の指定が有効</summary>*/
            DM_PRINTQUALITY = 0x00000400,
            /** <summary>カラー印刷が可能かどうかの指定が有効</summary>*/
            DM_COLOR = 0x00000800,
            /** <summary>両面印刷の指定が有効</summary>*/
            DM_DUPLEX = 0x00001000,
            /** <summary>Y方向のプリンタ解像度の指定が有効</summary>*/
            DM_YRESOLUTION = 0x00002000,
            /** <summary>TrueType フォントを印刷する方法の指定が有効</summary>*/
            DM_TTOPTION = 0x00004000,
            /** <summary>部単位での印刷が可能かどうかの指定が有効</summary>*/
            DM_COLLATE = 0x00008000,
            /** <summary>用紙の名前の指定が有効</summary>*/
            DM_FORMNAME = 0x00010000,
            /** <summary>DPI (dots per inch) の指定が有効</summary>*/
            DM_LOGPIXELS = 0x00020000,
            /** <summary>色の深さの指定が有効</summary>*/
            DM_BITSPERPEL = 0x00040000,
            /** <summary>印刷可能領域の水平方向のサイズが有効</summary>*/
            DM_PELSWIDTH = 0x00080000,
            /** <summary>印刷可能領域の垂直方向のサイズが有効</summary>*/
            DM_PELSHEIGHT = 0x00100000,
            /* Windows 95/98/Me, Windows 2000/XP:  ディスプレイに表示可能な色数を指定*/
            DM_DISPLAYFLAGS = 0x00200000,
            /* Windows 95/98/Me, Windows 2000/XP:  リフレッシュレート */
            DM_DISPLAYFREQUENCY = 0x00400000,
            /** <summary>ICM を処理する方法を指定</summary>*/
            DM_ICMMETHOD = 0x00800000,
            /** <summary>ICM 方法を指定</summary>*/
            DM_ICMINTENT = 0x01000000,
            /** <summary>用紙の種類を指定</summary>*/
            DM_MEDIATYPE = 0x02000000,
            /** <summary>ディザリングの種類の指定が有効</summary>*/
            DM_DITHERTYPE = 0x04000000,
            /* Windows 95/98/Me, Windows 2000/XP:  パンニングピクセル数の指定が有効 */
            DM_PANNINGWIDTH = 0x08000000,
            /* Windows 95/98/Me, Windows 2000/XP:  パンニングピクセル数の指定が有効 */
            DM_PANNINGHEIGHT = 0x10000000,
            /* Windows NT/2000/XP:  ディスプレイの出モードを指定 */
            DM_DISPLAYFIXEDOUTPUT = 0x20000000,
        }

        /// <summary>
        /// Computes the whole layout from the encoding before any accessor is used; the pointer,
        /// the flag and the encoding go to the base wrapper unchanged.
        /// </summary>
        public DEVMODE(IntPtr devmode, bool flg,Encoding encode) : base(devmode, flg,encode) {
            // A name field holds 32 characters, so its byte width follows the encoding:
            // Encoding.Unicode gives 2 bytes for 'a' and 64 bytes per name, while an encoding that
            // stores 'a' in one byte gives 32.
            CCHDEVICENAME = 32 * encode.GetByteCount("a");
            CCHFORMNAME = 32 * encode.GetByteCount("a");

            _encode = encode;
            _offset_dmDeviceName = 0;
            // Each offset is the previous one plus that field's size, 2 for 16-bit fields, 4 for
            // 32-bit fields and the name width for strings; with Unicode names dmSpecVersion lands
            // at 64 and dmFields at 72.
            _offset_dmSpecVersion = _offset_dmDeviceName + CCHDEVICENAME;
            _offset_dmDriverVersion = _offset_dmSpecVersion + 2;
            _offset_dmSize = _offset_dmDriverVersion + 2;
            _offset_dmDriverExtra = _offset_dmSize + 2;
            _offset_dmFields = _offset_dmDriverExtra + 2;
            _offset_dmOrientation = _offset_dmFields + 4;
            _offset_dmPaperSize = _offset_dmOrientation + 2;
            _offset_dmPaperLength = _offset_dmPaperSize + 2;
            _offset_dmPaperWidth = _offset_dmPaperLength + 2;
            _offset_dmScale = _offset_dmPaperWidth + 2;
            _offset_dmCopies = _offset_dmScale + 2;
            _offset_dmDefaultSource = _offset_dmCopies + 2;
            _offset_dmPrintQuality = _offset_dmDefaultSource + 2;
            // Restarts at dmFields + 4, the same offset as dmOrientation, to model the overlaid
            // printer and display fields; the printer Int16 block and the display block are each
            // 16 bytes long.
            _offset_dmPosition_x = _offset_dmFields + 4;
            _offset_dmPosition_y = _offset_dmPosition_x + 4;
            _offset_dmDisplayOrientation = _offset_dmPosition_y + 4;
            _offset_dmDisplayFixedOutput = _offset_dmDisplayOrientation + 4;
            // Continues from dmPrintQuality, not from the display branch; both branches end at the
            // same byte, so either path gives 92 with Unicode names.
            _offset_dmColor = _offset_dmPrintQuality + 2;
            _offset_dmDuplex = _offset_dmColor + 2;
            _offset_dmYResolution = _offset_dmDuplex + 2;
            _offset_dmTTOption = _offset_dmYResolution + 2;
            _offset_dmCollate = _offset_dmTTOption + 2;
            _offset_dmFormName = _offset_dmCollate + 2;
            // Skips the form name's CCHFORMNAME bytes: 102 + 64 = 166 with Encoding.Unicode.
            _offset_dmLogPixels = _offset_dmFormName + CCHFORMNAME;
            _offset_dmBitsPerPel = _offset_dmLogPixels + 2;
            _offset_dmPelsWidth = _offset_dmBitsPerPel + 4;
            _offset_dmPelsHeight = _offset_dmPelsWidth + 4;
            _offset_dmDisplayFlags = _offset_dmPelsHeight + 4;
            // Computed from dmPelsHeight like dmDisplayFlags, so both sit at 180 with Unicode
            // names, while dmDisplayFrequency continues from dmDisplayFlags at 184.
            _offset_dmNup = _offset_dmPelsHeight + 4;
            _offset_dmDisplayFrequency = _offset_dmDisplayFlags + 4;
            _offset_dmICMMethod = _offset_dmDisplayFrequency + 4;
            _offset_dmICMIntent = _offset_dmICMMethod + 4;
            _offset_dmMediaType = _offset_dmICMIntent + 4;
            _offset_dmDitherType = _offset_dmMediaType + 4;
            _offset_dmReserved1 = _offset_dmDitherType + 4;
            _offset_dmReserved2 = _offset_dmReserved1 + 4;
            _offset_dmPanningWidth = _offset_dmReserved2 + 4;
            _offset_dmPanningHeight = _offset_dmPanningWidth + 4;

            // Sums to 220 for Encoding.Unicode and 156 for a one-byte 'a'; ConvertFromBase64 and
            // ConvertToBase64 place the driver-private bytes here.
            _offset_ExtendData = _offset_dmPanningHeight + 4;
        }

        /// <summary>
        /// Wraps an existing pointer, passing false as the flag.
        /// </summary>
        public DEVMODE(IntPtr devmode, Encoding encode) : this(devmode, false, encode) { }
        /// <summary>
        /// Defaults to the encoding for code page 932, which sets the name widths and therefore
        /// every offset after dmDeviceName.
        /// </summary>
        public DEVMODE(IntPtr devmode) : this(devmode, Encoding.GetEncoding(932)) { }
        public DEVMODE(IntPtr devmode, bool flg) : this(devmode, flg, Encoding.GetEncoding(932)) { }
        /// <summary>
        /// Allocates size bytes with Marshal.AllocHGlobal and passes true as the flag; the XML
        /// constructor and ConvertFromPrintTicket build their buffers through it.
        /// </summary>
        private DEVMODE(int size, Encoding encode) : this(Marshal.AllocHGlobal(size), true, encode) { }
        /// <summary>
        /// Rebuilds a buffer from the shape GetXElement produces: the dmSize attribute plus the
        /// dmDriverExtra element give the allocation size, for example 220 + 100 = 320 bytes, and
        /// the layout is always Unicode; the explicit int conversions throw if either node is
        /// missing.
        /// </summary>
        public DEVMODE(XElement devmode) : this((int)devmode.Attribute("dmSize") + (int)devmode.Element("dmDriverExtra"), Encoding.Unicode) {
            // Enum.Parse reads the same text that UInt32.Parse reads for dmFields below, so it
            // must be a plain decimal number; for example 3 sets DM_ORIENTATION and DM_PAPERSIZE.
            DmFlags flags = (DmFlags)Enum.Parse(typeof(DmFlags), devmode.Element("dmFields").Value);

            // dmDeviceName and dmSize are required and reading Value on a missing attribute throws
            // NullReferenceException, while dmSpecVersion and dmDriverVersion are skipped when
            // absent.
            this.dmDeviceName = devmode.Attribute("dmDeviceName").Value;  //	デバイスを識別する文字列
            if (devmode.Attribute("dmSpecVersion") != null)
                this.dmSpecVersion = UInt16.Parse(devmode.Attribute("dmSpecVersion").Value);	//	DEVMODE 構造体を定義している Windows のバージョンを指定
            if (devmode.Attribute("dmDriverVersion") != null)
                this.dmDriverVersion = UInt16.Parse(devmode.Attribute("dmDriverVersion").Value);	//	デバイスドライバのバージョンを指定
            // The header values go into the buffer before the optional fields, so the stored
            // dmSize, dmDriverExtra and dmFields match the XML.
            this.dmSize = UInt16.Parse(devmode.Attribute("dmSize").Value);				//	DEVMODE 構造体の大きさ
            this.dmDriverExtra = UInt16.Parse(devmode.Element("dmDriverExtra").Value);		//	ドライバの配布情報を記録した構造体のバイト数
            this.dmFields = UInt32.Parse(devmode.Element("dmFields").Value);			//	デバイスドライバが実装している項目の種類を指定



            // Each optional field is read only when its bit is set; a set bit whose element is
            // missing throws NullReferenceException, and an element whose bit is clear is ignored.
            if ((flags & DmFlags.DM_ORIENTATION) == DmFlags.DM_ORIENTATION)
                this.dmOrientation = Int16.Parse(devmode.Element("dmOrientation").Value);	//	印刷方向
            if ((flags & DmFlags.DM_PAPERSIZE) == DmFlags.DM_PAPERSIZE)
                this.dmPaperSize = Int16.Parse(devmode.Element("dmPaperSize").Value);		//	用紙のサイズ
            if ((flags & DmFlags.DM_PAPERLENGTH) == DmFlags.DM_PAPERLENGTH)
                this.dmPaperLength = Int16.Parse(devmode.Element("dmPaperLength").Value);		//	用紙の長さ
            if ((flags & DmFlags.DM_PAPERWIDTH) == DmFlags.DM_PAPERWIDTH)
                this.dmPaperWidth = Int16.Parse(devmode.Element("dmPaperWidth").Value);		//	用紙の幅
            if ((flags & DmFlags.DM_SCALE) == DmFlags.DM_SCALE)
                this.dmScale = Int16.Parse(devmode.Element("dmScale").Value);			//	変換後の出力結果を印刷するときの倍率
            if ((flags & DmFlags.DM_COPIES) == DmFlags.DM_COPIES)
                this.dmCopies = Int16.Parse(devmode.Element("dmCopies").Value);			//	印刷部数
            if ((flags & DmFlags.DM_DEFAULTSOURCE) == DmFlags.DM_DEFAULTSOURCE)
                this.dmDefaultSource = Int16.Parse(devmode.Element("dmDefaultSource").Value);		//	給紙トレイ
            if ((flags & DmFlags.DM_PRINTQUALITY) == DmFlags.DM_PRINTQUALITY)
                this.dmPrintQuality = Int16.Parse(devmode.Element("dmPrintQuality").Value);		//	用紙への印刷設定
            if ((flags & DmFlags.DM_POSITION) == DmFlags.DM_POSITION) {
                // Expects the "X,Y" text GetXElement writes, for example "10,20" gives Point(10,
                // 20); fewer than two parts throws IndexOutOfRangeException.
                var points = devmode.Element("dmPosition").Value.Split(new char[] { ',' });

                // Writes over the bytes already set above for dmOrientation through dmPaperWidth,
                // since the two share storage.
                this.dmPosition = new System.Drawing.Point(int.Parse(points[0]), int.Parse(points[1]));
            }
            if ((flags & DmFlags.DM_DISPLAYORIENTATION) == DmFlags.DM_DISPLAYORIENTATION)
                this.dmDisplayOrientation = UInt32.Parse(devmode.Element("dmDisplayOrientation").Value);	//	ディスプレイの向き
            if ((flags & DmFlags.DM_DISPLAYFIXEDOUTPUT) == DmFlags.DM_DISPLAYFIXEDOUTPUT)
                this.dmDisplayFixedOutput = UInt32.Parse(devmode.Element("dmDisplayFixedOutput").Value);	//	ディスプレイの出力モードを指定
            if ((flags & DmFlags.DM_COLOR) == DmFlags.DM_COLOR)
                this.dmColor = Int16.Parse(devmode.Element("dmColor").Value);			//	カラー印刷が可能かどうかを指定
            if ((flags & DmFlags.DM_DUPLEX) == DmFlags.DM_DUPLEX)
                this.dmDuplex = Int16.Parse(devmode.Element("dmDuplex").Value);			//	両面印刷が可能かどうかを指定
            if ((flags & DmFlags.DM_YRESOLUTION) == DmFlags.DM_YRESOLUTION)
                this.dmYResolution = Int16.Parse(devmode.Element("dmYResolution").Value);		//	Y方向のプリンタ解像度
            if ((flags & DmFlags.DM_TTOPTION) == DmFlags.DM_TTOPTION)
                this.dmTTOption = Int16.Parse(devmode.Element("dmTTOption").Value);			//	TrueType フォントを印刷する方法を指定
            if ((flags & DmFlags.DM_COLLATE) == DmFlags.DM_COLLATE)
                this.dmCollate = Int16.Parse(devmode.Element("dmCollate").Value);			//	部単位での印刷が可能かどうかを指定
            // Written through the same fixed-width string accessor as dmDeviceName.
            if ((flags & DmFlags.DM_FORMNAME) == DmFlags.DM_FORMNAME)
                this.dmFormName = devmode.Element("dmFormName").Value;	//	用紙の名前
            if ((flags & DmFlags.DM_LOGPIXELS) == DmFlags.DM_LOGPIXELS)
                this.dmLogPixels = UInt16.Parse(devmode.Element("dmLogPixels").Value);		//	DPI (dots per inch)
            if ((flags & DmFlags.DM_BITSPERPEL) == DmFlags.DM_BITSPERPEL)
                this.dmBitsPerPel = UInt32.Parse(devmode.Element("dmBitsPerPel").Value);		//	色の深さ
            if ((flags & DmFlags.DM_PELSWIDTH) == DmFlags.DM_PELSWIDTH)
                this.dmPelsWidth = UInt32.Parse(devmode.Element("dmPelsWidth").Value);		//	印刷可能領域の水平方向のサイズ
            if ((flags & DmFlags.DM_PELSHEIGHT) == DmFlags.DM_PELSHEIGHT)
                this.dmPelsHeight = UInt32.Parse(devmode.Element("dmPelsHeight").Value);		//	印刷可能領域の垂直方向のサイズ
            if ((flags & DmFlags.DM_DISPLAYFLAGS) == DmFlags.DM_DISPLAYFLAGS)
                this.dmDisplayFlags = UInt32.Parse(devmode.Element("dmDisplayFlags").Value);		//	ディスプレイに表示可能な色数
            // dmDisplayFlags above wrote the same four bytes, so when both bits are set the dmNup
            // value is the one kept.
            if ((flags & DmFlags.DM_NUP) == DmFlags.DM_NUP)
                this.dmNup = UInt32.Parse(devmode.Element("dmNup").Value);			//	印刷時の１ページの縮小されたページ数．
            if ((flags & DmFlags.DM_DISPLAYFREQUENCY) == DmFlags.DM_DISPLAYFREQUENCY)
                this.dmDisplayFrequency = UInt32.Parse(devmode.Element("dmDisplayFrequency").Value);	//	画面の描画の際に制御するディスプレイ装置のリフレッシュレート
            if ((flags & DmFlags.DM_ICMMETHOD) == DmFlags.DM_ICMMETHOD)
                this.dmICMMethod = UInt32.Parse(devmode.Element("dmICMMethod").Value);		//	ICM を処理する主体を指定
            if ((flags & DmFlags.DM_ICMINTENT) == DmFlags.DM_ICMINTENT)
                this.dmICMIntent = UInt32.Parse(devmode.Element("dmICMIntent").Value);		//	ICM 方法を指定
            if ((flags & DmFlags.DM_MEDIATYPE) == DmFlags.DM_MEDIATYPE)
                this.dmMediaType = UInt32.Parse(devmode.Element("dmMediaType").Value);		//	用紙の種類を指定
            if ((flags & DmFlags.DM_DITHERTYPE) == DmFlags.DM_DITHERTYPE)
                this.dmDitherType = UInt32.Parse(devmode.Element("dmDitherType").Value);		//	ディザリングの種類
            if ((flags & DmFlags.DM_PANNINGWIDTH) == DmFlags.DM_PANNINGWIDTH)
                this.dmPanningWidth = UInt32.Parse(devmode.Element("dmPanningWidth").Value);		//	パンニングする量の水平方向の大きさを指定
            if ((flags & DmFlags.DM_PANNINGHEIGHT) == DmFlags.DM_PANNINGHEIGHT)
                this.dmPanningHeight = UInt32.Parse(devmode.Element("dmPanningHeight").Value);	//	パンニングする量の垂直方向の大きさを指定

            // The driver-private bytes come back from the base64 ExtendData element into the block
            // right after the fixed fields, dmDriverExtra bytes long.
            if (dmDriverExtra > 0)
                ConvertFromBase64(devmode.Element("ExtendData").Value, _offset_ExtendData, dmDriverExtra);
        }

        /// <summary>
        /// Produces the XML the XElement constructor reads: header values as attributes,
        /// dmDriverExtra and dmFields as elements, then each optional field whose bit is set, then
        /// ExtendData.
        /// </summary>
        public override XElement GetXElement() {
            // Only bits named in DmFlags are tested, so any other set bit stays inside the
            // dmFields element but produces no field element.
            var flags = (DmFlags)dmFields;
            XElement element = new XElement("PrinterDEVMODE");

            // These four are written unconditionally, including the version fields that the reader
            // treats as optional.
            element.Add(new XAttribute("dmDeviceName", dmDeviceName)
                , new XAttribute("dmSpecVersion", dmSpecVersion)
                , new XAttribute("dmDriverVersion", dmDriverVersion)
                , new XAttribute("dmSize", dmSize));
            // Written as child elements, not attributes, matching how the constructor reads them.
            element.Add(new XElement("dmDriverExtra", dmDriverExtra)
                , new XElement("dmFields", dmFields));

            if ((flags & DmFlags.DM_ORIENTATION) == DmFlags.DM_ORIENTATION)
                element.Add(new XElement("dmOrientation", dmOrientation));	//	印刷方向
            if ((flags & DmFlags.DM_PAPERSIZE) == DmFlags.DM_PAPERSIZE)
                element.Add(new XElement("dmPaperSize", dmPaperSize));		//	用紙のサイズ
            if ((flags & DmFlags.DM_PAPERLENGTH) == DmFlags.DM_PAPERLENGTH)
                element.Add(new XElement("dmPaperLength", dmPaperLength));		//	用紙の長さ
            if ((flags & DmFlags.DM_PAPERWIDTH) == DmFlags.DM_PAPERWIDTH)
                element.Add(new XElement("dmPaperWidth", dmPaperWidth));		//	用紙の幅
            if ((flags & DmFlags.DM_SCALE) == DmFlags.DM_SCALE)
                element.Add(new XElement("dmScale", dmScale));			//	変換後の出力結果を印刷するときの倍率
            if ((flags & DmFlags.DM_COPIES) == DmFlags.DM_COPIES)
                element.Add(new XElement("dmCopies", dmCopies));			//	印刷部数
            if ((flags & DmFlags.DM_DEFAULTSOURCE) == DmFlags.DM_DEFAULTSOURCE)
                element.Add(new XElement("dmDefaultSource", dmDefaultSource));		//	給紙トレイ
            if ((flags & DmFlags.DM_PRINTQUALITY) == DmFlags.DM_PRINTQUALITY)
                element.Add(new XElement("dmPrintQuality", dmPrintQuality));		//	用紙への印刷設定
            // Written as "X,Y" with the comma the reader splits on, so Point(10, 20) gives
            // "10,20".
            if ((flags & DmFlags.DM_POSITION) == DmFlags.DM_POSITION)
                element.Add(new XElement("dmPosition", dmPosition.X + "," + dmPosition.Y));	//	画面の描画を始める位置を指定
            if ((flags & DmFlags.DM_DISPLAYORIENTATION) == DmFlags.DM_DISPLAYORIENTATION)
                element.Add(new XElement("dmDisplayOrientation", dmDisplayOrientation));	//	ディスプレイの向き
            if ((flags & DmFlags.DM_DISPLAYFIXEDOUTPUT) == DmFlags.DM_DISPLAYFIXEDOUTPUT)
                element.Add(new XElement("dmDisplayFixedOutput", dmDisplayFixedOutput));	//	ディスプレイの出力モードを指定
            if ((flags & DmFlags.DM_COLOR) == DmFlags.DM_COLOR)
                element.Add(new XElement("dmColor", dmColor));			//	カラー印刷が可能かどうかを指定
            if ((flags & DmFlags.DM_DUPLEX) == DmFlags.DM_DUPLEX)
                element.Add(new XElement("dmDuplex", dmDuplex));			//	両面印刷が可能かどうかを指定
            if ((flags & DmFlags.DM_YRESOLUTION) == DmFlags.DM_YRESOLUTION)
                element.Add(new XElement("dmYResolution", dmYResolution));		//	Y方向のプリンタ解像度
            if ((flags & DmFlags.DM_TTOPTION) == DmFlags.DM_TTOPTION)
                element.Add(new XElement("dmTTOption", dmTTOption));			//	TrueType フォントを印刷する方法を指定
            if ((flags & DmFlags.DM_COLLATE) == DmFlags.DM_COLLATE)
                element.Add(new XElement("dmCollate", dmCollate));			//	部単位での印刷が可能かどうかを指定
            // Decoded with this instance's encoding, so the XML holds plain text whichever layout
            // the buffer uses.
            if ((flags & DmFlags.DM_FORMNAME) == DmFlags.DM_FORMNAME)
                element.Add(new XElement("dmFormName", dmFormName));	//	用紙の名前
            if ((flags & DmFlags.DM_LOGPIXELS) == DmFlags.DM_LOGPIXELS)
                element.Add(new XElement("dmLogPixels", dmLogPixels));		//	DPI (dots per inch)
            if ((flags & DmFlags.DM_BITSPERPEL) == DmFlags.DM_BITSPERPEL)
                element.Add(new XElement("dmBitsPerPel", dmBitsPerPel));		//	色の深さ
            if ((flags & DmFlags.DM_PELSWIDTH) == DmFlags.DM_PELSWIDTH)
                element.Add(new XElement("dmPelsWidth", dmPelsWidth));		//	印刷可能領域の水平方向のサイズ
            if ((flags & DmFlags.DM_PELSHEIGHT) == DmFlags.DM_PELSHEIGHT)
                element.Add(new XElement("dmPelsHeight", dmPelsHeight));		//	印刷可能領域の垂直方向のサイズ
            if ((flags & DmFlags.DM_DISPLAYFLAGS) == DmFlags.DM_DISPLAYFLAGS)
                element.Add(new XElement("dmDisplayFlags", dmDisplayFlags));		//	ディスプレイに表示可能な色数
            if ((flags & DmFlags.DM_NUP) == DmFlags.DM_NUP)
                element.Add(new XElement("dmNup", dmNup));			//	印刷時の１ページの縮小されたページ数．
            if ((flags & DmFlags.DM_DISPLAYFREQUENCY) == DmFlags.DM_DISPLAYFREQUENCY)
                element.Add(new XElement("dmDisplayFrequency", dmDisplayFrequency));	//	画面の描画の際に制御するディスプレイ装置のリフレッシュレート
            if ((flags & DmFlags.DM_ICMMETHOD) == DmFlags.DM_ICMMETHOD)
                element.Add(new XElement("dmICMMethod", dmICMMethod));		//	ICM を処理する主体を指定
            if ((flags & DmFlags.DM_ICMINTENT) == DmFlags.DM_ICMINTENT)
                element.Add(new XElement("dmICMIntent", dmICMIntent));		//	ICM 方法を指定
            if ((flags & DmFlags.DM_MEDIATYPE) == DmFlags.DM_MEDIATYPE)
                element.Add(new XElement("dmMediaType", dmMediaType));		//	用紙の種類を指定
            if ((flags & DmFlags.DM_DITHERTYPE) == DmFlags.DM_DITHERTYPE)
                element.Add(new XElement("dmDitherType", dmDitherType));		//	ディザリングの種類
            if ((flags & DmFlags.DM_PANNINGWIDTH) == DmFlags.DM_PANNINGWIDTH)
                element.Add(new XElement("dmPanningWidth", dmPanningWidth));		//	パンニングする量の水平方向の大きさを指定
            if ((flags & DmFlags.DM_PANNINGHEIGHT) == DmFlags.DM_PANNINGHEIGHT)
                element.Add(new XElement("dmPanningHeight", dmPanningHeight));	//	パンニングする量の垂直方向の大きさを指定

            // Base64 of the dmDriverExtra bytes starting at _offset_ExtendData, omitted when
            // dmDriverExtra is 0.
            if (dmDriverExtra > 0)
                element.Add(new XElement("ExtendData", ConvertToBase64(_offset_ExtendData, dmDriverExtra)));
            return element;
        }

        /// <summary>
        /// Copies dmSize + dmDriverExtra bytes into a newly allocated buffer, passing through a
        /// managed array because Marshal.Copy has no pointer-to-pointer overload. The copy is
        /// wrapped with this instance's encoding, so it uses the same layout, and the flag is
        /// false.
        /// </summary>
        public DEVMODE CloneNew() {
            // The copy covers the fixed part plus the driver block as the buffer reports them, for
            // example 220 + 100 = 320 bytes.
            int size = dmSize + dmDriverExtra;
            var newDevMode = new DEVMODE(Marshal.AllocHGlobal(size), _encode);
            byte[] buffer = new byte[size];
            Marshal.Copy(this.BufferPtr, buffer, 0, size);
            Marshal.Copy(buffer, 0, newDevMode.BufferPtr, size);
            return newDevMode;
        }

        #endregion DEVMODE

        #region

        /// <summary>
        /// Converts this buffer to a PrintTicket for the named printer with the newest print schema
        /// version the converter supports; only the conversion is inside the try, so errors from
        /// constructing the converter reach the caller.
        /// </summary>
        public System.Printing.PrintTicket GetPrintTicket(string deviceName) {
            var converter = new System.Printing.Interop.PrintTicketConverter(deviceName,
                System.Printing.Interop.PrintTicketConverter.MaxPrintSchemaVersion);
            // Copies dmSize + dmDriverExtra bytes, the whole structure including the driver block,
            // into the managed array the converter takes.
            var devMode = new byte[dmSize + dmDriverExtra];
            Marshal.Copy(this.BufferPtr, devMode, 0, dmSize + dmDriverExtra);
            // A failed conversion is logged and yields null, so callers must check the result.
            try { return converter.ConvertDevModeToPrintTicket(devMode); } catch (Exception ex) { Log.Logger.Error("", ex); return null; }
        }

        /// <summary>
        /// Builds a new buffer from a PrintTicket for the given queue, which the converter looks up
        /// by its FullName.
        /// </summary>
        public static DEVMODE ConvertFromPrintTicket(System.Printing.PrintQueue printer, System.Printing.PrintTicket ticket) {
            var converter = new System.Printing.Interop.PrintTicketConverter(printer.FullName,
                System.Printing.Interop.PrintTicketConverter.MaxPrintSchemaVersion);

            // PrinterDefault makes the converter take any setting the ticket does not specify from
            // the printer's default DEVMODE.
            var devMode = converter.ConvertPrintTicketToDevMode(ticket, System.Printing.Interop.BaseDevModeType.PrinterDefault);
            // Allocates exactly the returned length through the private size constructor and reads
            // it with the Unicode layout, so the names are 64-byte fields and ExtendData starts at
            // 220.
            DEVMODE devModeW = new DEVMODE(devMode.Length, Encoding.Unicode);
            // Fills the new buffer byte for byte, so dmSize and dmDriverExtra afterwards reflect
            // the converter's output.
            System.Runtime.InteropServices.Marshal.Copy(devMode, 0, devModeW.BufferPtr, devMode.Length);

            return devModeW;
        }
        #endregion

    }
}
