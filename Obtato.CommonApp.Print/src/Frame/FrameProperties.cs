using System.Drawing;

namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// 線プロパティ. The default value has thickness fltNone and draws nothing.
    /// </summary>
    public struct frLineProperty
    {
        public frLineStyle style;
        public frLineThickness thickness;
        public Color color;

        /// <summary>
        /// A line is drawn when it has a thickness.
        /// </summary>
        public bool IsDraw()
        {
            return thickness != frLineThickness.fltNone;
        }
    }

    /// <summary>
    /// 枠プロパティ: the four sides, the fill (hatch style and colour) and, for fhsOriginalBrush,
    /// the brush bitmap.
    /// </summary>
    public struct frRectProperty
    {
        public frLineProperty top;
        public frLineProperty bottom;
        public frLineProperty left;
        public frLineProperty right;
        public frHatchStyle hatchStyle;
        public Color fillColor;
        public Bitmap original;

        /// <summary>
        /// True when at least one side is drawn.
        /// </summary>
        public bool IsDraw()
        {
            return top.IsDraw() || bottom.IsDraw() || left.IsDraw() || right.IsDraw();
        }
    }

    /// <summary>
    /// 帳票のデフォルト属性: the text, line and box settings frames start from.
    /// </summary>
    public struct DefaultFormProperty
    {
        public frTextProperty textProperty;
        public frLineProperty lineProperty;
        public frRectProperty rectProperty;
    }

    /// <summary>
    /// フレームIDとその属性文字列
    /// </summary>
    public struct frIDandString
    {
        public int id;
        public string str;

        public frIDandString(int id, string str)
        {
            this.id = id;
            this.str = str;
        }
    }
}
