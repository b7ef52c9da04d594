using Obtato.CommonApp.Print.rfd;

namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// A straight line inside the frame rectangle, from the start to the end position (both
    /// relative to the frame). With neither given it runs from the top left corner to the bottom
    /// right one, so a frame of height 0 gives a horizontal line and one of width 0 a vertical
    /// line.
    /// </summary>
    public class LineFrame : DrawingFrame
    {
        public frLineProperty lineProperty;
        public FramePoint startPosition;
        public FramePoint endPosition;

        public LineFrame(Frame parent) : this(parent, 0) { }

        public LineFrame(Frame parent, int n)
            : base(parent, n)
        {
            lineProperty.thickness = frLineThickness.fltNormal;
        }

        public LineFrame(Frame parent, int dx, int dy, int w, int h) : this(parent, dx, dy, w, h, 0) { }

        public LineFrame(Frame parent, int dx, int dy, int w, int h, int n)
            : base(parent, dx, dy, w, h, n)
        {
            lineProperty.thickness = frLineThickness.fltNormal;
        }

        public override void Draw(FramePoint pos)
        {
            FrameRectangle drawArea = new FrameRectangle();
            SetDrawPosition(ref drawArea, pos);

            if (IsAlive() && lineProperty.IsDraw() && LayoutController().CheckGraphicLayoutFrameGroup(this))
            {
                FramePoint start = startPosition;
                FramePoint end = endPosition;
                if (start.X == 0 && start.Y == 0 && end.X == 0 && end.Y == 0)
                {
                    end = new FramePoint(Width, Height);
                }
                TargetDevice().DrawLine(drawArea.X + start.X, drawArea.Y + start.Y,
                    drawArea.X + end.X, drawArea.Y + end.Y, lineProperty);
            }
        }

        public static bool IsLineFrame(Frame frame)
        {
            return Frame.IsFrame<LineFrame>(frame);
        }
    }
}
