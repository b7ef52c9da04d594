/*
 * Lets a text frame replace its preset string at preview or print time by asking the layout
 * controller, using DataID as the key; a DataID of -1 means no lookup, and every constructor
 * starts from that value. Draw marks the device as being inside a dynamic-text call, fetches the
 * string through RequestData, lets the device recompute the text properties for that string, and
 * then draws through the static text frame before clearing the mark.
 */
using Obtato.CommonApp.Print.rfd;

namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// 動的なテキストフレームクラスです。
    /// プレビュー実行や印刷実行においては、文字列はプログラム的に変更することができます。
    /// 
    /// 文字列を決定する照合IDが設定されている場合、プレビューや印刷実行で文字列を決定する
    /// 際には、指定された照合IDをコントローラーに渡して、帰ってきた文字列を表示します。
    /// 
    /// 照合IDが設定されていない場合は、プレビューや印刷実行では、あらかじめ設定されている
    /// 文字列を表示する。
    /// </summary>
    public class DynamicTextFrame : StaticTextFrame
    {
        /// <summary>
        /// 文字列を決定する照合ID
        /// </summary>
        public int DataID { get; set; }

        /// <summary>
        /// 親になるフレームを指定したコンストラクタです。
        /// </summary>
        /// <param name="parent">親になるフレーム</param>
        public DynamicTextFrame(Frame parent)
            : this(parent, 0)
        { }

        /// <summary>
        /// 親になるフレームを指定したコンストラクタです。
        /// </summary>
        /// <param name="parent">親になるフレーム</param>
        /// <param name="n">フレームを識別するための番号</param>
        public DynamicTextFrame(Frame parent, int n) : 
            base( parent, n ) 
        {
            // -1 is the "no matching ID" value that RequestData tests, so a frame built this way
            // keeps its preset TextString until DataID is assigned.
            DataID = -1;
        }

        /// <summary>
        /// RFDに設定された情報をもとに生成します
        /// </summary>
        /// <param name="parent">親になるフレーム</param>
        /// <param name="reader">RFD解析を実行したRFDReaderオブジェクト</param>
        public DynamicTextFrame(Frame parent, RFDReader reader)
            : this(parent, reader, 0)
        { }

        /// <summary>
        /// RFDに設定された情報をもとに生成します
        /// </summary>
        /// <param name="parent">親になるフレーム</param>
        /// <param name="reader">RFD解析を実行したRFDReaderオブジェクト</param>
        /// <param name="n">フレームを識別するための番号</param>
        public DynamicTextFrame(Frame parent, RFDReader reader, int n)
            : base(parent, n)
        {
            // Set before the reader runs, so DataID stays -1 unless the RFD reader assigns another
            // value.
            DataID = -1;
            
            // Frame ID and position/size are read before the dynamic-text fields, the same order
            // the RFD constructors of the other frame types in this document use.
            reader.readFrameID(this);
            reader.readPositionAndSize(this);

            reader.readDynamicTextFrame(this);
        }

        /// <summary>
        /// 親になるフレームを指定したコンストラクタです。
        /// </summary>
        /// <param name="parent">親になるフレーム</param>
        /// <param name="dx">親のフレームを原点としたX座標</param>
        /// <param name="dy">親のフレームを原点としたY座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        public DynamicTextFrame(Frame parent, int dx, int dy, int w, int h)
            : this(parent, dx, dy, w, h, 0)
        { }

        /// <summary>
        /// 親になるフレームを指定したコンストラクタです。
        /// </summary>
        /// <param name="parent">親になるフレーム</param>
        /// <param name="dx">親のフレームを原点としたX座標</param>
        /// <param name="dy">親のフレームを原点としたY座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        /// <param name="n">フレームを識別するための番号</param>
        public DynamicTextFrame(Frame parent, int dx, int dy, int w, int h, int n)
            : base(parent, dx, dy, w, h, n)
        {
            DataID = -1;
        }

        /// <summary>
        /// コントローラーが持っている文字列に変更希望があるかを確認します。
        /// </summary>
        /// <returns>帰ってきた文字列</returns>
        public string RequestData()
        {
            // Both checks must pass: the controller must accept this frame in its text layout
            // group, and DataID must be set; otherwise TextString is returned unchanged.
            if (LayoutController().CheckTextLayoutFrameGroup(this) &&
                DataID != -1)
            {
                // On narrow-font paper the device is first switched to narrow font, and to
                // font-size adjustment if the paper asks for it, before the string is requested.
                if (TargetDevice().IsNarrowFontPaper())
                {
                    TargetDevice().NarrowFontItem(true);
                    if (TargetDevice().IsAdjustFontSizePaper())
                        TargetDevice().AdjustFontSizePaper(true);

                    if (TargetDevice().IsUseRequestEntryDataWithNarrowMode())
                    {
                        // Starts false, so if the controller does not set the ref flag,
                        // NarrowFontItem(false) undoes the NarrowFontItem(true) made above for
                        // this item.
                        bool narrow = false;
                        TextString = LayoutController().RequestDataWithNarrowMode(DataID, ref narrow);
                        TargetDevice().NarrowFontItem(narrow);
                    }
                    else
                        TextString = LayoutController().RequestData(DataID);
                }
                else
                    TextString = LayoutController().RequestData(DataID);
            }

            // Both the replaced string and the preset string come back through TextString, which
            // is also what base.Draw renders.
            return TextString;
        }

        /// <summary>
        /// 文字列をTARGETデバイスで表示します。
        /// </summary>
        /// <param name="pos">始点座標</param>
        public override void Draw(FramePoint pos)
        {
            // This flag brackets both RecalcFontSize and base.Draw, so device calls made in
            // between can tell they come from a dynamic text frame; it is cleared only after
            // drawing.
            TargetDevice().CallFromDynamicText(true);

            RequestData();

            // A property cannot be passed by ref, so it goes through a local and is assigned back,
            // letting the device's changes reach base.Draw.
            frTextProperty prop = TextProperty;
            TargetDevice().RecalcFontSize(this, TextString, DataID, ref prop);
            TextProperty = prop;

            base.Draw(pos);

            TargetDevice().CallFromDynamicText(false);
        }

        /// <summary>
        /// すべてのプロパティを設定します。
        /// </summary>
        /// <param name="dx">親のフレームを原点としたX座標</param>
        /// <param name="dy">親のフレームを原点としたY座標</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        /// <param name="id">照合ID</param>
        /// <param name="rectprop">枠プロパティ</param>
        /// <param name="textprop">文字列プロパティ</param>
        public void DynamicTextConfigure(int dx, int dy, int w, int h, int id, frRectProperty rectprop, frTextProperty textprop)
        {
            // The text is passed as null because the displayed string is taken from the controller
            // through DataID when the frame is drawn.
            StaticTextConfigure(dx, dy, w, h, null, rectprop, textprop);
            DataID = id;
        }

        /// <summary>
        /// フレームの型を判別します。
        /// 動的テキストフレームか
        /// </summary>
        /// <param name="frame">判別するフレーム</param>
        /// <returns>動的テキストフレームのときはTRUE。それ以外はFALSE</returns>
        public static bool IsDynamicTextFrame(Frame frame)
        {
            // The type test is delegated to the generic Frame.IsFrame check.
            return Frame.IsFrame<DynamicTextFrame>(frame);
        }
    }
}
