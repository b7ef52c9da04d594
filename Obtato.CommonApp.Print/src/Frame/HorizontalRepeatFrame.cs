/*
 * Repeats a page's body horizontally and holds a size limit and a working body size as public
 * fields, each also returned by a private getter. When the frame is read from a report file, the
 * reader fills in the ID, position and size, and the horizontal and vertical size properties are
 * backed up before the repeat-specific data is read. RepeatFrameLayoutResize changes only the axes
 * set to stretch.
 */
using System.Windows.Forms;
using Obtato.CommonApp.Print.rfd;
using Obtato.CommonApp.Print.Device;

namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// 本体属性（Body：ページの部品が配置される場所）を水平方向に繰り返す
    /// （ページとは、ページ設定画面のツリービューに表示される帳票の単位。ユーザー側の用語）
    /// </summary>
    public class HorizontalRepeatFrame : PageFrame
    {
        /// <summary>
        /// Upper size bound; LimitSize returns this field unchanged.
        /// </summary>
        public FrameSize limitSize;
        /// <summary>
        /// Working body size; TmpBodySize returns this field unchanged.
        /// </summary>
        public FrameSize tmpBodySize;

        public HorizontalRepeatFrame(Frame frame) : this(frame, 0) { }
        public HorizontalRepeatFrame(Frame frame, int n) : base(frame, n) { }

        /// <summary>
        /// 帳票ファイルからの読み込み
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="reader"></param>
        public HorizontalRepeatFrame(Frame frame, RFDReader reader) : this(frame, reader, 0) { }
        public HorizontalRepeatFrame(Frame frame, RFDReader reader, int n) : base(frame, n)
        {
            reader.readFrameID(this);
            reader.readPositionAndSize(this);

            // ページの向き（縦に長いページを横に配置する、横に長いページを横に配置する、
            // 横に長いページを縦に配置する、縦に長いページを縦に配置する）により、
            // 水平・垂直の伸縮性を設定（HSizeProperty）するため、
            // ページ設定時の初期値として、ページ設定から読み込んだ伸縮性をバックアップしておき、
            // 印刷帳票読込後もバックアップから設定を復帰できるようにしておく
            HSizePropertyBack = HSizeProperty;
            VSizePropertyBack = VSizeProperty;
            // This runs after the backup lines, so size properties set by this call are not copied
            // into the backups.
            reader.readHRepeatFrame(this);
        }

        /// <summary>
        /// サイズ上限
        /// </summary>
        /// <returns></returns>
        private FrameSize LimitSize() { return limitSize; }

        /// <summary>
        /// 本体サイズ
        /// </summary>
        /// <returns></returns>
        private FrameSize TmpBodySize() { return tmpBodySize; }

        /// <summary>
        /// 水平・垂直の伸縮性が「伸縮」の場合に、指定したサイズを設定する
        /// </summary>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public void RepeatFrameLayoutResize(int w, int h)
        {
            // Each axis is checked on its own: with only HSizeProperty set to spVariable,
            // RepeatFrameLayoutResize(300, 200) sets Width to 300 and leaves Height as it was.
            if (HSizeProperty == SizeProperty.spVariable) Width = w;
            if (VSizeProperty == SizeProperty.spVariable) Height = h;
        }

        /// <summary>
        /// 指定したフレームが水平繰り返しフレームかどうかを返す
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        public static bool IsHorizontalRepeatFrame(Frame frame)
        {
            return Frame.IsFrame<HorizontalRepeatFrame>(frame);
        }
    }
}
