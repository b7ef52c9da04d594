namespace Obtato.CommonApp.Print.Frame
{
    /// <summary>
    /// Point in layout units. A value type: an assignment copies it, so a layouter can keep an
    /// origin while it moves its working point.
    /// </summary>
    public struct FramePoint
    {
        public int X { get; set; }
        public int Y { get; set; }

        public FramePoint(int x, int y)
            : this()
        {
            X = x;
            Y = y;
        }

        public void Move(int x, int y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Moves by the given distances, e.g. (10,20) moved by (5,0) becomes (15,20).
        /// </summary>
        public void MoveDelta(int dx, int dy)
        {
            X += dx;
            Y += dy;
        }
    }

    /// <summary>
    /// Width and height in layout units. The default value (0 x 0) means no size was given.
    /// </summary>
    public struct FrameSize
    {
        public int Width { get; set; }
        public int Height { get; set; }

        public FrameSize(int w, int h)
            : this()
        {
            Width = w;
            Height = h;
        }

        public void Resize(int w, int h)
        {
            Width = w;
            Height = h;
        }

        /// <summary>
        /// True when either side is 0 or less, that is, when no usable size is set.
        /// </summary>
        public bool IsNonSize()
        {
            return Width <= 0 || Height <= 0;
        }
    }

    /// <summary>
    /// The area of the page a layout pass may draw into, and what kinds of output it takes.
    /// </summary>
    public class FrameBand : FrameRectangle
    {
        public bool HaveGraphic { get; set; }
        public bool HaveText { get; set; }

        /// <summary>
        /// A new band takes graphics and text.
        /// </summary>
        public FrameBand()
        {
            HaveGraphic = true;
            HaveText = true;
        }
    }
}
