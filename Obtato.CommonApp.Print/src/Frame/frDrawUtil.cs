using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;



namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// 線種
    /// </summary>
    public enum frLineStyle
    {
        /// <summary>
        /// Members carry no explicit values, so they number from 0 in declaration order; inserting
        /// or reordering one shifts the stored number of every later style.
        /// </summary>
        flsSolid,

        /// <summary>
        /// Numbered 1 by position.
        /// </summary>
        flsDotted,

        flsBroken,
       
        /// <summary>
        /// Numbered 3 by position; adding a style after it keeps the existing numbers intact.
        /// </summary>
        flsDouble        
    }
    /// <summary>
    /// 線の太さ
    /// </summary>
    public enum frLineThickness
    {
        /// <summary>
        ///　なし
        /// </summary>
        fltNone = 0,
        /// <summary>
        ///　普通
        /// </summary>
        fltNormal = 1,
        /// <summary>
        ///　中太
        /// </summary>
        fltSemiFat = 2,
        /// <summary>
        ///　太い
        /// </summary>
        fltFat = 3,
        /// <summary>
        ///　極太
        /// </summary>
        fltHeavy = 4,
        /// <summary>
        ///　矢宛太
        /// </summary>
        fltYatabe = 5
    }

    /// <summary>
    ///  塗りつぶしスタイル
    /// </summary>
    public enum frHatchStyle
    {
        /// <summary>
        ///　ハッチングなし
        /// </summary>
        fhsNonhatching = -2,
        /// <summary>
        ///　ベタ
        /// </summary>
        fhsSolid = -1,
        /// <summary>
        ///　横線
        /// </summary>
        fhsHorizontal,
        /// <summary>
        ///　縦線
        /// </summary>
        fhsVertical,
        /// <summary>
        ///　右下がり線
        /// </summary>
        fhsFdiagonal,
        /// <summary>
        ///　右上がり線
        /// </summary>
        fhsBdiagonal,
        /// <summary>
        ///　格子
        /// </summary>
        fhsCross,
        /// <summary>
        ///　菱形線
        /// </summary>
        fhsDiagcross,
        /// <summary>
        ///　クロスハッチ１     淡
        /// </summary>
        fhsLightnet,
        /// <summary>
        ///　クロスハッチ１     水
        /// </summary>
        fhsNetdot,
        /// <summary>
        ///　クロスハッチ１     中
        /// </summary>
        fhsSemiDarknet,
        /// <summary>
        ///　クロスハッチ１     濃
        /// </summary>
        fhsDarknet,
        /// <summary>
        ///　元々のハッチング
        /// </summary>
        fhsOriginalBrush,
        /// <summary>
        ///　（網掛けなし） - 線幅細
        /// </summary>
        fhsNGHorizontal = 15,
        /// <summary>
        ///　（網掛けなし） - 線幅標準 ←横線
        /// </summary>
        fhsNGVertical,
        /// <summary>
        ///　（網掛けなし） - 線幅太い←右下り線
        /// </summary>
        fhsNGFdiagonal,
        /// <summary>
        ///　（網掛けなし） - 線幅極太←右上がり線
        /// </summary>
        fhsNGBdiagonal,
        /// <summary>
        ///　（網掛けなし）　淡　←格子線
        /// </summary>
        fhsNGCross,
        /// <summary>
        ///　（網掛けなし） - 水　←菱形線
        /// </summary>
        fhsNGDiagcross,
        /// <summary>
        ///　（網掛けなし）　中　←クロスハッチ 淡
        /// </summary>
        fhsNGLightnet,
        /// <summary>
        ///　（網掛けなし） - 濃　←クロスハッチ 水
        /// </summary>
        fhsNGNetdot,
        /// <summary>
        /// Continues the sequence after fhsNGNetdot, which follows fhsNGHorizontal = 15, so this is
        /// 22 and fhsNGDarknet is 23.
        /// </summary>
        fhsNGSemiDarknet,
        /// <summary>
        /// Value 23, the last member; the values 11 to 14 are unused because fhsOriginalBrush is 10
        /// and the next member is pinned at 15.
        /// </summary>
        fhsNGDarknet
    }

    /// <summary>
    /// テキスト方向
    /// </summary>
    public enum frTextDirection
    {
        /// <summary>
        ///　横左から右方向
        /// </summary>
        HORIZONTAL_L_TO_R = 0,
        /// <summary>
        /// Values 0 to 4 are set explicitly, so the numeric codes stay fixed even if members are
        /// reordered.
        /// </summary>
        HORIZONTAL_R_TO_L = 1,
        /// <summary>
        ///　縦上から下方向
        /// </summary>
        VERTICAL_U_TO_D = 2,
        /// <summary>
        ///　縦下から上方向
        /// </summary>
        VERTICAL_D_TO_U = 3,
        /// <summary>
        ///　縦和文タベツキ
        /// </summary>
        VERTICAL_JAPANESE = 4
    }

    /// <summary>
    /// テキスト位置
    /// </summary>
    public enum frTextPosition
    {

        /// <summary>
        ///　左/下/左
        /// </summary>
        LEFT = 0,

        /// <summary>
        ///　右/上/右
        /// </summary>
        RIGHT,

        /// <summary>
        ///　上詰
        /// </summary>
        UP,

        /// <summary>
        ///　下詰
        /// </summary>
        BOTTOM,

        /// <summary>
        ///　中央寄せ
        /// </summary>
        CENTER,

        /// <summary>
        ///　両端詰
        /// </summary>
        BOTHENDS,
        /// <summary>
        /// Implicitly 6, one past BOTHENDS; the trailing comma allows a later member without
        /// editing this line.
        /// </summary>
        UNIFORM,
    }

    // A second frFontProperty (font/size/bold/...) stood here; the one in PrintDataStruct.cs
    // (family/size/isBold/...) is the one the devices and the reader use, so this copy stays out.
#if FRDRAWUTIL_FONTPROPERTY
    /// <summary>
    ///                文字プロパティ        
    /// </summary>
    public struct frFontProperty
    {
        /// <summary>
        /// The size, bold, italic, underline and strike flags take default values until they are
        /// set, as happens for any struct field.
        /// </summary>
        public string font;
        public int size;
        public bool bold;
        public bool italic;
        public bool underline;
        public bool strike;
    }

#endif
    /// <summary>
    /// Wraps a single short so the style can be passed and stored as its own type.
    /// </summary>
    public struct frTextStyle
    {
        public short tsstyle;
    }

    /// <summary>
    /// A value type, so assigning it copies every field, including the nested font and style
    /// structs; changes to a copy do not reach the original.
    /// </summary>
    public struct frTextProperty
    {
        public bool linefeed;
        public frTextPosition horizontalPosition;
        public frTextPosition verticalPosition;
        public frFontProperty font;
        public frTextStyle style;
        public frTextDirection direction;
        public int charExtraLen;
        public int marginWidth;
        public int marginHeight;
        public bool useRegion;
        public bool useRegionClip;
        public int lineHeight;
        /// <summary>
        /// Uses the System.Drawing color type, not the WPF one, although this file imports
        /// System.Windows.Media.
        /// </summary>
        public System.Drawing.Color color;
        public bool isDynamicFont;
        public bool isSetDynamicFont;

    }
}
