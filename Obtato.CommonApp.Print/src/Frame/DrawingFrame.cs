/*
 * Abstract base for frames that draw their own content. It adds a liveness test used in ghost mode
 * and a resize that lets variable-size frames take explicit sizes. It also places a draw rectangle
 * against a start point and renders a WPF visual taken from a view model as a bitmap on the target
 * device. Hit testing stops here, so the tree search in Frame.HitFrame ends at the first drawing
 * frame it reaches. Device, ghost mode and margins come from the root frame through the inherited
 * lookup methods.
 */
using System;
using System.Windows;
using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Obtato.CommonApp.Print.Framework.Resolver;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Win32Wrapper;
using Obtato.CommonApp.Print;

using Obtato.CommonApp.Print.Framework;

namespace Obtato.CommonApp.Print.Frame
{
	using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
	public abstract class DrawingFrame : Obtato.CommonApp.Print.Frame.Frame, IFrameCompatible
	{
        #region メソッド・プロパティ定義
        /// <summary>
        /// Read by IsAlive and HaveImmortalLine; every constructor shown resets it to false.
        /// </summary>
        public bool haveImmortalLine;
        public abstract void Draw(FramePoint pos);

        /// 生きているかどうかの判定
        protected bool IsAlive()
        {
            // Outside ghost mode the frame always counts as alive. In ghost mode a frame with
            // haveImmortalLine set is also alive, because the inner test then fails and control
            // falls through to the true result. Otherwise it is alive only when RectProperty()
            // returns a value whose hatch style is not fhsNonhatching, so a frame whose
            // RectProperty() is null is not alive.
            bool result = false;

            // ゴーストモードでは網掛けのあるフレームだけ描画した扱いになる
            if (GhostMode())
            {
                if (!GhostMode() || !haveImmortalLine)
                {
                    if (GhostMode() &&
                        RectProperty() != null)
                    {
                        return RectProperty().Value.hatchStyle != frHatchStyle.fhsNonhatching;
                    }
                    return false;
                }
            }

            result = true;

            return result;
        }

        #endregion


        #region コンストラクタ

        /// <summary>
        /// Starts with no hatching. The base RectProperty() returns null rather than this field, so
        /// IsAlive sees it only through an override that returns it.
        /// </summary>
        public frRectProperty rectProperty = new frRectProperty { hatchStyle = frHatchStyle.fhsNonhatching };

        /// <summary>
        /// Chains to the (parent, n) constructor with ID 0.
        /// </summary>
        public DrawingFrame(Frame parent)
            : this(parent, 0)
        {
        }

        public DrawingFrame(Frame parent, int n)
            : base(parent, n)
        {
            haveImmortalLine = false;
        }


        public DrawingFrame(Frame parent, int dx, int dy, int w, int h, int n)
            : base(parent, dx, dy, w, h, n)
        {
            haveImmortalLine = false;
        }

        #endregion


        /// <summary>
        /// 不死身であるかどうかの判定
        /// </summary>
        public bool HaveImmortalLine()
        {
            return haveImmortalLine;
        }

        /// <summary>
        /// Null here means no rectangle properties, and IsAlive then treats a ghost-mode frame as
        /// not drawn unless it has an immortal line.
        /// </summary>
        public virtual frRectProperty? RectProperty()
        {
            return null;
        }

        public virtual frTextProperty? TextProperty()
        {
            return null;
        }
    
        public override Frame HitFrame(FramePoint checkpos, FramePoint start, ref RECT rr, OutputDevice device, bool inmargin)
        {
            // Overrides the recursive search in Frame: once Frame.HitFrame has reached this frame
            // under the point, the search returns it without looking at its children.
            return this;
        }
        
        public override void Resize(int w, int h)
        {
            // If either axis is variable, both dimensions are set directly, each only when its
            // argument is positive, so -1 or 0 keeps the current value; for example Resize(300,
            // -1) changes only the width. Otherwise ResizeF applies the rules axis by axis.
            if (HSizeProperty == SizeProperty.spVariable ||
                VSizeProperty == SizeProperty.spVariable)
            {
                if(w>0)Width = w;
                if(h>0)Height = h;
            }
            else {
                ResizeF(w, h);
            }
        }

        public void SetDrawPosition(ref FrameRectangle drawArea, FramePoint point)
        {
            // An axis positioned against the paper already holds a paper coordinate from
            // ReLayouting, so it is not offset by point; other axes are shifted by it. Example: X
            // 20 and point (100, 0) give x 120 under ppPointFix but 20 under ppPaperLeft.
            int x = isPaperPositionH() ? X : X + point.X;
            int y = isPaperPositionV() ? Y : Y + point.Y;

            drawArea.Configure(x, y, Width, Height);
        }

        public static bool IsDrawingFrame(Frame frame)
        {
            // IsSubclassOf excludes DrawingFrame itself, which is abstract, so any frame instance
            // of a drawing type passes.
            return frame.GetType().IsSubclassOf(typeof(DrawingFrame));
        }
		
		#region IFrameCompatible メンバー

        public int FrameID
        {
            // Exposes the Frame ID; the setter goes through the virtual SetID so overrides apply.
            get { return ID(); }
            protected set { SetID(value); }
        }

        public Frame Frame
        {
            get { return this; }
        }

        protected void RenderViewModel(FrameRectangle rectangle, ViewModelBase<Visual> viewModel, PrintMode fitFrame)
        {
            // Nothing is drawn when the view model or its visual is null.
            if (viewModel != null)
            {
                Visual element = viewModel.Value;

                if (element != null)
                {
                    ImageGenerator igenerator = new ImageGenerator(element);
                    System.Windows.Controls.Image image = element as System.Windows.Controls.Image;
                    FrameworkElement frameWorkElement = element as FrameworkElement;

                    if (image != null)
                    {
                        BitmapSource source = image.Source as BitmapSource;

                        if (source != null)
                        {
                            // A bitmap image is rendered at its own pixel size, with DPI rounded
                            // half away from zero, so 95.5 becomes 96.
                            igenerator.DpiX = (int)Math.Round(source.DpiX, 0, MidpointRounding.AwayFromZero);
                            igenerator.DpiY = (int)Math.Round(source.DpiY, 0, MidpointRounding.AwayFromZero);
                            igenerator.Width = source.PixelWidth;
                            igenerator.Height = source.PixelHeight;
                        }
                    }
                    else if (frameWorkElement != null)
                    {
                        //1. RenderSizeを利用する場合
                        igenerator.Width = (int)frameWorkElement.RenderSize.Width;
                        igenerator.Height = (int)frameWorkElement.RenderSize.Height;
                    }
                    else
                    {
                        //2. 枠サイズを利用する場合
                        igenerator.Width = rectangle.Width * 10 / 75;
                        igenerator.Height = rectangle.Height * 10 / 75;
                        // The first assignment is replaced when the frame is narrower than 2000,
                        // and the height follows that width test. Example: width 3000 gives 3000 *
                        // 10 / 75 = 400; width 1500 gives 1500 * 10000 / 3528 = 4251, then 4251 *
                        // 10 / 75 = 566, all in integer arithmetic.
                        if (rectangle.Width < 2000)
                        {
                            igenerator.Width = rectangle.Width * 10000 / 3528 * 10 / 75;
                            igenerator.Height = rectangle.Height * 10000 / 3528 * 10 / 75;
                        }
                    }

                    using (System.Drawing.Image graphicsImage = igenerator.Image)
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        graphicsImage.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                        // The stream is rewound after saving so the Bitmap reads the PNG from its
                        // start, and the Bitmap is built while the stream is still open inside the
                        // using block.
                        memoryStream.Position = 0;
                        TargetDevice().DrawBitMap(rectangle, new System.Drawing.Bitmap(memoryStream), fitFrame);
                    }
                }
            }
        }

		#endregion		
	}
}
