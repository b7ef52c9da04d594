/*
 * Prints one text string with its own text attributes inside a box frame. The first two
 * constructor forms set the vertical position to centre and the text to empty before reading
 * anything, so file values override those defaults. Draw re-measures and re-lays out the frame
 * when either axis stretches, outlines it, then draws the text only if the layout controller
 * accepts the frame. It may swap in a dynamic font for that one call and then puts the saved
 * attributes back, so the swap affects only this draw.
 */
using System.Windows.Forms;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print.Frame
{
	/// <summary>
	/// テキストフレーム（テキスト印刷領域）
	/// </summary>
	public class StaticTextFrame : BoxFrame
	{
		/// <summary>
		/// Starts empty in every constructor, so measuring and drawing get "" rather than null.
		/// </summary>
		public string TextString{get;set;}
		/// <summary>
		/// Set by StaticTextConfigure or the reader, and temporarily replaced during Draw when a
		/// dynamic font applies.
		/// </summary>
		public frTextProperty TextProperty;
        
        public StaticTextFrame(Frame parent) : this(parent, 0) { }
        public StaticTextFrame(Frame parent, int n)
            : base(parent, n)
        {
            TextProperty.verticalPosition = frTextPosition.CENTER;  // 垂直位置デフォルト中央

            TextString = "";
        }

        /// <summary>
        /// 帳票ファイルからの読み込み
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="reader"></param>
		public StaticTextFrame(Frame parent, RFDReader reader) : this(parent, reader,0) { }
        public StaticTextFrame(Frame parent, RFDReader reader, int n)
            : base(parent, n)
        {
            TextProperty.verticalPosition = frTextPosition.CENTER;  // 垂直位置デフォルト中央

            TextString = "";

            reader.readFrameID(this);
            reader.readPositionAndSize(this);
            reader.readStaticTextFrame(this);
        }

        /// <summary>
        /// 固定文言をページ設定Treeview・Canvas領域に追加（但しまだ印刷には用いられていない時点、編集用）
        /// </summary>
        /// <param name="parent">追加される親フレーム</param>
        public StaticTextFrame(Frame parent, int dx, int dy, int w, int h)
            : this(parent, dx, dy, w, h,0) { }
        /// <summary>
        /// Unlike the other two constructor forms, this one leaves TextProperty.verticalPosition at
        /// its default value instead of CENTER.
        /// </summary>
        public StaticTextFrame(Frame parent, int dx, int dy, int w, int h,int n)
            : base(parent, dx, dy, w, h, n)
        {
            TextString = "";
        }

        #region HaveTo

        //テキスト描画
        public override void Draw(FramePoint pos)
        {
            // Measurement and relayout happen before SetDrawPosition, so the draw rectangle is
            // taken after any size change the text causes; fixed frames skip both steps.
            if ( HSizeProperty == SizeProperty.spVariable || VSizeProperty ==  SizeProperty.spVariable )
            {
                TargetDevice().GetStringToRectSize(this, TextString, TextProperty);
                ReLayouting(TargetDevice());
            }
            
            FrameRectangle drawPos = new FrameRectangle();
            SetDrawPosition(ref drawPos, pos);

            if (IsAlive())
            {
                drawOutline(drawPos, rectProperty);
            }

            // 文字色などの属性は個々のテキストに対するものなので、
            // 動的フォントで置き換えた属性が他のテキストへ反映されないよう退避・復帰する
            frTextProperty saveTextProperty = TextProperty;

            // When this check fails, no text is drawn, but the outline above has already been
            // drawn.
            if (this.LayoutController().CheckTextLayoutFrameGroup(this))
            {
                if (LayoutController().DynamicFontBase() || TextProperty.isDynamicFont)
                {
                    // TextProperty is passed by ref so the controller can swap in the dynamic-font
                    // attributes used by the DrawText call below.
                    LayoutController().RequestDynamicFont(ID(), ref TextProperty);
                }
                TargetDevice().DrawText(drawPos, TextString, TextProperty);
            }
            // The restore runs on both branches, including when no text was drawn.
            TextProperty = saveTextProperty;

            // Runs after every Draw, whichever branch was taken.
            TargetDevice().NarrowFontItem(false);
        }
        /// <summary>
        /// 指定された情報で初期化する
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="str"></param>
        /// <param name="rectprop">枠の線の属性</param>
        /// <param name="textprop">文字の属性</param>
        public void StaticTextConfigure(
            int dx, int dy, int w, int h,
            string str,
            frRectProperty rectprop,
            frTextProperty textprop)
        {
            // BoxConfigure sets position, size and outline attributes; only the text and its
            // attributes are set here.
            BoxConfigure(dx, dy, w, h, rectprop);

            TextString = str;
            TextProperty = textprop;
        }

        public static bool IsStaticTextFrame(Frame frame)
        {
            return Frame.IsFrame<StaticTextFrame>(frame);
        }

        #endregion
    }
}
