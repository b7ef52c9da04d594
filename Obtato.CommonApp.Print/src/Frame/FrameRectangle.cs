/*
 * Integer rectangle with a top-left X and Y, a width and a height, used by frames for layout and
 * by hit testing in device units. Containment tests are half-open, while SEX and SEY give the last
 * coordinate inside the rectangle.
 */
namespace Obtato.CommonApp.Print.Frame
{
    public class FrameRectangle
    {
        int x;//原点からのX座標位置
        int y;//原点からのY座標位置
        int height;//高さ
        int width;//幅

        public int X { get { return x; } set { x = value; } }
        public int Y { get { return y; } set { y = value; } }
        public int Height { get { return height; } set { height = value; } }
        public int Width { get { return width; } set { width = value; } }
        public int NWX { get { return x; } }
        public int NWY { get { return y; } }
        /// <summary>
        /// Inclusive far edge: X 10 and width 5 give 14. When x + width is 0 the result is 0 rather
        /// than -1.
        /// </summary>
        public int SEX { get { return x + width != 0 ? x + width - 1 : 0; } }
        public int SEY { get { return y + height != 0 ? y + height - 1 : 0; } }

        public FrameRectangle() { Configure(0, 0, 0, 0); }
        public FrameRectangle(int x, int y, int w, int h) { Configure(x, y, w, h); }

        public void Move(int dx, int dy) { X = dx; Y = dy; }
        public void Resize(int w, int h) { Width = w; Height = h; }
        public void Configure(int x, int y, int w, int h) { Move(x, y); Resize(w, h); }

        public bool InsideRect(int xpos, int ypos)
        {
            return (NWX <= xpos && xpos < NWX + Width) && (NWY <= ypos && ypos < NWY + Height);
        }
        public bool Contain(FrameRectangle dest)
        {
            return (NWX <= dest.NWX && dest.SEX <= SEX && NWY <= dest.NWY && dest.SEY <= SEY);
        }
        public bool Overlap(FrameRectangle dest)
        {
            return (SEX >= dest.NWX && NWX <= dest.SEX && SEY >= dest.NWY && NWY <= dest.SEY);
        }
        public bool IsEmpty()
        {
            // True only for the all-zero rectangle; a zero-size rectangle anywhere else is not
            // empty by this test.
            return (NWX == 0 && NWY == 0 && Width == 0 && Height == 0);
        }
    }
}
