/*
 * Base for layouters that place frames inside a band and report the height and width they used. It
 * keeps its own FrameBand built from the caller's band, counters for laid-out height and width,
 * and an FpkitHeart holding shared print state, which the protected accessors read on every call.
 * Each accessor returns null, false or 0 when no FpkitHeart is set. Dispose calls the subclass's
 * DisposeImpl only once.
 */
using Obtato.CommonApp.Print.control;
using Obtato.CommonApp.Print.Device;
using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print.Layouter
{
    using OutputDevice = Obtato.CommonApp.Print.Device.OutputDevice;
    public abstract class Layouter : System.IDisposable
    {
        protected FrameBand layoutBand;
        protected int layoutedHeight;
        protected int layoutedWidth;

        /// <summary>
        /// フレームをレイアウトします。
        /// </summary>
        /// <param name="frame">レイアウトするフレーム</param>
        /// <param name="pos">座標</param>
        public abstract void Layout(Frame.Frame frame, FramePoint pos);

        /// <summary>
        /// レイアウトしたフレームの高さを返します。
        /// </summary>
        /// <returns>フレームの高さ</returns>
        public abstract int LayoutedHeight();
        /// <summary>
        /// レイアウトしたフレームの幅を返します。
        /// </summary>
        /// <returns>フレームの幅</returns>
        public abstract int LayoutedWidth();

        /// <summary>
        /// レイアウトする型を返します。
        /// </summary>
        /// <returns>レイアウトする型</returns>
        public abstract LayouterTypeName LayouterType();

        /// <summary>
        /// Set by the first Dispose call so that later calls do nothing.
        /// </summary>
        private bool isDisposed;
        protected abstract void DisposeImpl();

        /// <summary>
        /// レイアウトする帯を指定して「Layouter」クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="band">レイアウトする帯</param>
        public Layouter(FrameBand band)
            : this(band, null)
        { }

        /// <summary>
        /// The initializer value is always replaced in the constructor, by null when the band-only
        /// constructor is used.
        /// </summary>
        private FpkitHeart heart = new FpkitHeart();
        public Layouter(FrameBand band, FpkitHeart h)
        {
            heart = h;
            // A new band receives the caller's geometry and graphic/text flags, so changes to
            // layoutBand do not reach the caller's band object.
            layoutBand = new FrameBand();
            layoutBand.Configure(band.X, band.Y, band.Width, band.Height);
            layoutBand.HaveGraphic = band.HaveGraphic;
            layoutBand.HaveText = band.HaveText;

            layoutedHeight = 0;
            layoutedWidth = 0;

            isDisposed = false;
        }

        /// <summary>
        /// フレームを破棄します。
        /// </summary>
        public void Dispose()
        {
            // The guard runs DisposeImpl only once, however many times Dispose is called.
            if (!isDisposed)
            {
                DisposeImpl();

                isDisposed = true;
                System.GC.SuppressFinalize(this);
            }
        }

        protected OutputDevice TargetDevice()
        {
            // Without shared state there is no device, so callers get null.
            if (heart == null)
                return null;
            else
                return heart.TargetDevice;
        }

        /// <summary>
        /// Without shared state there is no controller, so callers get null.
        /// </summary>
        protected RWController LayoutController()
        {
            if (heart == null)
                return null;
            else
                return heart.LayoutController;
        }

        protected bool GhostMode()
        {
            if (heart == null)
                return false;
            else
                return heart.GhostMode;
        }

        protected bool AutoHorizonCtrl()
        {
            if (heart == null)
                return false;
            else
                return heart.AutoHorizonCtrl;
        }

        protected bool RecordingLayout()
        {
            if (heart == null)
                return false;
            else
                return heart.RecordingLayout;
        }

        protected bool HorizonHeaderPrint()
        {
            if (heart == null)
                return false;
            else
                return heart.HorizonHeaderPrint;
        }

        protected bool HorizonFooterPrint()
        {
            if (heart == null)
                return false;
            else
                return heart.HorizonFooterPrint;
        }

        protected bool IsWithinPage()
        {
            if (heart == null)
                return false;
            else
                return heart.IsWithinPage;
        }

        /// <summary>
        /// 用紙余白設定の縦です。
        /// </summary>
        protected int PaperMarginHeight()
        {
            // Without shared state the margin is 0, like the other numeric accessors.
            if (heart == null)
                return 0;
            else
                return heart.PaperMarginHeight;
        }

        /// <summary>
        /// 用紙余白設定の横です。
        /// </summary>
        protected int PaperMarginWidth()
        {
            if (heart == null)
                return 0;
            else
                return heart.PaperMarginWidth;
        }

        /// <summary>
        /// 用紙幅です。
        /// </summary>
        protected int PaperWidth()
        {
            if (heart == null)
                return 0;
            else
                return heart.PaperWidth;
        }

        /// <summary>
        /// 用紙高さです。
        /// </summary>
        protected int PaperHeight()
        {
            // Without shared state this is 0, which setMaxHeight treats as no paper height.
            if (heart == null)
                return 0;
            else
                return heart.PaperHeight;
        }

        protected bool IsNext()
        {
            if (heart == null)
                return false;
            else
                return heart.IsNext;
        }

        protected FpkitHeart Heart()
        {
            return heart;
        }

        /// <summary>
        /// Replaces the shared state; since every accessor reads heart on each call, the change
        /// takes effect at once.
        /// </summary>
        protected void SetHeart(FpkitHeart h)
        {
            heart = h;
        }

    }
}
