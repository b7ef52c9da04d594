/*
 * Base classes for printable pages that turn WPF content into FixedPage objects. PrintPage keeps
 * the paper size in millimetres and derives it when it is unset, first from a named paper size and
 * otherwise from the content's rendered size. It converts to pixels at 96 per inch when placing
 * content, and the current OutputDocument's page rectangle, when one exists, overrides both size
 * and offset. Subclasses implement CreateFixedPages and GetVisualImage and fire the draw hooks
 * around each page. PrintDynamicPage adds a header, a footer, an item source and an attached
 * Offset that places elements on a Canvas.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    /// <summary>
    /// 出力イメージを格納するクラス
    /// </summary>
    public abstract class PrintPage : ContentControl
    {
        #region AttachedProperties
        /// <summary>
        /// Lock object shared by all page types. PrintRepeatPage holds it while its pages are
        /// enumerated, so two enumerations that use it cannot run on different threads at once, and
        /// the static CurrentPage is not switched in the middle of one.
        /// </summary>
        protected static object WorkingTicket = new object();

        /// <summary>
        /// Returns a visual copy of element for placement on a FixedPage; GetVisualImageWithOffset
        /// then positions that copy.
        /// </summary>
        protected abstract System.Windows.FrameworkElement GetVisualImage(System.Windows.FrameworkElement element);
        /// <summary>
        /// Attached flag with a default of true. PrintRepeatPage sets it on each FixedPage it
        /// builds from the page's CanAddAlphaLayer value, and GetCanAddAlphaLayer reads it back.
        /// </summary>
        public static readonly DependencyProperty CanAddAlphaLayerProperty = DependencyProperty.RegisterAttached("CanAddAlphaLayer", typeof(bool), typeof(FixedPage), new PropertyMetadata(true));

        #endregion

        #region Fields

        /// <summary>
        /// Snapshot taken by BackupProperty, so RestoreProperty can put back the settings that were
        /// in place before sizes were derived.
        /// </summary>
        private PaperSize _originalPaperSize;
        private double _originalPaperWidth;
        private double _originalPaperHeight;
        private double _originalPaperMarginWidth;
        private double _originalPaperMarginHeight;
        private string _originalDescription;

        #endregion

        #region Properties

        /// <summary>
        /// The page that is currently being generated. PrintRepeatPage sets it when enumeration
        /// starts, and ClearCurrentPage resets it to null.
        /// </summary>
        public static PrintPage CurrentPage { get; protected set; }

        /// <summary>
        // 適用範囲:ページ幅 ≧ ページ高さ
        // SetSizeFromAny参照
        /// </summary>
        public bool Rotated { get; protected set; }

        /// <summary>
        /// Only used when PaperWidth or PaperHeight is zero; NotSpecified falls back to measuring
        /// the content.
        /// </summary>
        public PaperSize PaperSize { get; set; }

        /// <summary>
        /// PaperWidth, PaperHeight and the margins are in millimetres; MmToPx converts them when
        /// the page is laid out.
        /// </summary>
        public double PaperWidth { get; set; }

        public double PaperHeight { get; set; }

        public double? PaperStretchWidth { get; set; }

        public double? PaperStretchHeight { get; set; }

        /// <summary> 
        /// 余白幅 
        /// </summary>
        public double PaperMarginWidth { get; set; }

        /// <summary> 
        /// 余白長さ
        /// </summary>
        public double PaperMarginHeight { get; set; }

        /// <summary>
        /// 出力プレビューで使う
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 出力プレビューで使う
        /// </summary>
        public int PageNo { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Raised before each page is drawn, with the document's current page number and this page;
        /// handlers run on the thread that enumerates CreateFixedPages.
        /// </summary>
        public event Action<int, PrintPage> OnPreDraw
        {
            add
            {
                _preHandleWork += value;
            }
            remove
            {
                _preHandleWork -= value;
            }
        }
        /// <summary>
        /// In PrintRepeatPage this runs after the yield, so it fires only when the consumer asks
        /// for the next page; a consumer that stops early never triggers it for the last page
        /// taken.
        /// </summary>
        public event Action<int, PrintPage> OnPostDraw
        {
            add
            {
                _postHandleWork += value;
            }
            remove
            {
                _postHandleWork -= value;
            }
        }

        #endregion

        #region Methods

        internal static void ClearCurrentPage()
        {
            PrintPage.CurrentPage = null;
        }

        private Action<int,PrintPage> _preHandleWork;

        private Action<int, PrintPage> _postHandleWork;
        /// <summary>
        /// Set when PrintRepeatPage starts enumerating, as the document's current page number minus
        /// PageNo; for example, document page 5 with PageNo 2 gives 3.
        /// </summary>
        public int PageNoOffset { get; protected set; }

        /// <summary>
        /// A plain property that is not backed by CanAddAlphaLayerProperty; PrintRepeatPage copies
        /// its value onto each FixedPage it builds.
        /// </summary>
        public bool CanAddAlphaLayer { get; set; }

        public static bool GetCanAddAlphaLayer(DependencyObject target)
        {
            return (bool)target.GetValue(CanAddAlphaLayerProperty);
        }
        public static void SetCanAddAlphaLayer(DependencyObject target, bool value)
        {
            target.SetValue(CanAddAlphaLayerProperty, value);
        }

        public PrintPage()
        {
            Focusable = false;
            this.CanAddAlphaLayer = true;
        }

        public abstract IEnumerable<FixedPage> CreateFixedPages();

        /// <summary>
        /// Pixels to millimetres at 96 pixels per inch: 96 px is one inch, or 25.4 mm.
        /// </summary>
        internal static double PxToMm(double px)
        {
            return (px / 96d * 2.54 * 10d);
        }

        /// <summary>
        /// Inverse of PxToMm: an A4 width of 210 mm gives about 793.7 px.
        /// </summary>
        internal static double MmToPx(double mm)
        {
            return (mm / 2.54 * 96d / 10d);
        }
        /// <summary>
        /// ページの大きさ DIPからmmに変換
        /// </summary>
        protected virtual void SetSizeFromAny()
        {
            //バックアップ
            BackupProperty();

            // The backup runs on every call, before this check. A zero in either dimension
            // re-derives both, so a width of 100 with a height of 0 is replaced too.
            if (PaperHeight == 0 || PaperWidth == 0)
            {
                // A named paper size takes priority over the content size; only NotSpecified
                // measures the content.
                if (PaperSize != PaperSize.NotSpecified)
                {
                    SetSizeFromPaperSize();
                }
                else
                {
                    SetSizeFromContents();
                }
            }
        }

        /// <summary>
        // Rotatedには幅>高さかどうかが格納されるが
        // 外部から紙の大きさを指定されて、指定が逆向きに幅>高さだったら Rotated = true;とする
        // 引数のとおりに出力する
        /// </summary>
        protected virtual void SetSizeFromPaperSize()
        {
            // Sizes are width by height in millimetres. The Rotated cases swap them and set
            // Rotated. Any other value, including NotSpecified, leaves width, height and Rotated
            // unchanged.
            switch (PaperSize)
            {
                case PaperSize.A4:
                    PaperWidth = 210d;
                    PaperHeight = 297d;
                    Rotated = false;
                    break;
                case PaperSize.A4Rotated:
                    PaperWidth = 297d;
                    PaperHeight = 210d;
                    Rotated = true;
                    break;
                case PaperSize.A3:
                    PaperWidth = 297d;
                    PaperHeight = 420d;
                    Rotated = false;
                    break;
                case PaperSize.A3Rotated:
                    PaperWidth = 420d;
                    PaperHeight = 297d;
                    Rotated = true;
                    break;
                case PaperSize.B4_JIS:
                    PaperWidth = 257d;
                    PaperHeight = 364d;
                    Rotated = false;
                    break;
                case PaperSize.B4_JISRotated:
                    PaperWidth = 364d;
                    PaperHeight = 257d;
                    Rotated = true;
                    break;
                case PaperSize.B5_JIS:
                    PaperWidth = 182d;
                    PaperHeight = 257d;
                    Rotated = false;
                    break;
                case PaperSize.B5_JISRotated:
                    PaperWidth = 257d;
                    PaperHeight = 182d;
                    Rotated = true;
                    break;
            }
        }

        protected virtual void SetSizeFromContents()
        {
            // If Content is not a FrameworkElement, both sizes stay zero.
            var fe = this.Content as FrameworkElement;
            if (fe != null)
            {
                // ActualWidth is zero before layout. Only one margin is added per axis: content
                // 960 px wide with a margin width of 10 gives 254 + 10 = 264 mm.
                this.PaperWidth = PxToMm(fe.ActualWidth) + this.PaperMarginWidth;
                this.PaperHeight = PxToMm(fe.ActualHeight) + this.PaperMarginHeight;
            }
        }

        /// <summary>
        /// Returns the page size in pixels. A non-empty page rectangle from the current document
        /// wins. Otherwise the page's own millimetre size, derived by SetSizeFromAny if needed, is
        /// converted; A4 gives about 793.7 x 1122.5 px.
        /// </summary>
        protected Size GetPageSize()
        {
            if (OutputDocument.CurrentDocument != null)
            {
                Rect? area = OutputDocument.CurrentDocument.GetCurrentPageRect();
                if (area != null && area.Value.Width != 0 && area.Value.Height != 0)
                {
                    return new Size(
                        MmToPx(area.Value.Size.Width),
                        MmToPx(area.Value.Size.Height));
                }
            }
            SetSizeFromAny();
            return new Size(MmToPx(this.PaperWidth),
                MmToPx(this.PaperHeight));
        }

        /// <summary>
        /// Unlike GetPageSize, any document rectangle is used here, even one with zero size.
        /// Without a document rectangle, the two margins become the top-left offset.
        /// </summary>
        protected Point GetPageOffset()
        {
            if (OutputDocument.CurrentDocument != null)
            {
                Rect? area = OutputDocument.CurrentDocument.GetCurrentPageRect();
                if (area != null)
                {
                    return new Point(
                        MmToPx(area.Value.Location.X),
                        MmToPx(area.Value.Location.Y));
                }
            }
            return new Point(MmToPx(this.PaperMarginWidth),
                MmToPx(this.PaperMarginHeight));
        }


        /// <summary>
        /// The copy is made first and then positioned, with element passed along as the source of
        /// any offset settings.
        /// </summary>
        protected FrameworkElement GetVisualImageWithOffset(FrameworkElement element)
        {
            var result = GetVisualImage(element);
            this.SetOffset(result, element);
            return result;
        }

        /// <summary>
        /// The base class ignores baseElement. FixedPage.Left and Top apply to direct children of a
        /// FixedPage; PrintDynamicPage overrides this to use Canvas positions instead.
        /// </summary>
        protected virtual void SetOffset(UIElement element, UIElement baseElement)
        {
            var Offset = GetPageOffset();
            FixedPage.SetLeft(element, Offset.X);
            FixedPage.SetTop(element, Offset.Y);
        }

        protected void InvokePreDraw(int pagenum, PrintPage page)
        {
            if (_preHandleWork != null)
            {
                _preHandleWork(pagenum, page);
            }
        }
        protected void InvokePostDraw(int pagenum, PrintPage page)
        {
            if (_postHandleWork != null)
            {
                _postHandleWork(pagenum, page);
            }
        }

        /// <summary>
        /// Puts back the values saved by the last BackupProperty. If no backup has been taken yet,
        /// it writes the fields' default values.
        /// </summary>
        protected void RestoreProperty()
        {
            this.Description = _originalDescription;
            this.PaperSize = _originalPaperSize;
            this.PaperWidth = _originalPaperWidth;
            this.PaperHeight = _originalPaperHeight;
            this.PaperMarginWidth = _originalPaperMarginWidth;
            this.PaperMarginHeight = _originalPaperMarginHeight;
        }

        protected void BackupProperty()
        {
            this._originalDescription = this.Description;
            this._originalPaperSize = this.PaperSize;
            this._originalPaperWidth = this.PaperWidth;
            this._originalPaperHeight = this.PaperHeight;
            this._originalPaperMarginWidth = this.PaperMarginWidth;
            this._originalPaperMarginHeight = this.PaperMarginHeight;
        }
        #endregion
    }

    /// <summary>
    /// PrintPage を継承し、動的に内容が変化するものを継承するクラス
    /// </summary>
    public abstract class PrintDynamicPage : PrintPage
    {
        /// <summary>
        /// Attached offset in pixels, read from the source element (header, footer or content) and
        /// added to the page offset; the default is null.
        /// </summary>
        public static readonly DependencyProperty OffsetProperty = DependencyProperty.RegisterAttached("Offset", typeof(Point?), typeof(PrintDynamicPage), new PropertyMetadata((PropertyChangedCallback)null));

        public IPageHeaderFooter Header { get; set; }
        public IPageHeaderFooter Footer { get; set; }
        public object ItemSource { get; set; }

        public static Point? GetOffset(DependencyObject target)
        {
            return (Point?)target.GetValue(OffsetProperty);
        }
        public static void SetOffset(DependencyObject target, Point value)
        {
            target.SetValue(OffsetProperty, value);
        }

        public PrintDynamicPage()
        {
        }

        /// <summary>
        /// Hook for subclasses to bind ItemSource into the content; InvalidSource calls it after
        /// replacing the source. The base version does nothing.
        /// </summary>
        protected virtual void SetSource()
        {

        }

        /// <summary>
        /// With no Offset on baseElement, the element sits at the page offset. A non-negative
        /// coordinate is added to the page offset and measured from the left or top. A negative one
        /// anchors the element to the right or bottom edge.
        /// </summary>
        protected override void SetOffset(UIElement element, UIElement BaseElement)
        {
            var Offset = GetOffset(BaseElement);
            if (Offset != null)
            {
                var pageOffset = GetPageOffset();

                var X = Offset.Value.X + pageOffset.X;
                var Y = Offset.Value.Y + pageOffset.Y;

                if (Offset.Value.X < 0)
                {
                    // Example: offset X -10 with page offset 20 gives Right 30.
                    Canvas.SetRight(element, pageOffset.X - Offset.Value.X);
                }
                else
                {
                    Canvas.SetLeft(element, X);
                }
                // The same rule applies vertically: Y of -5 with a page offset of 15 gives Bottom
                // 20.
                if (Offset.Value.Y < 0)
                {
                    Canvas.SetBottom(element, pageOffset.Y - Offset.Value.Y);
                }
                else
                {
                    Canvas.SetTop(element, Y);
                }
            }
            else
            {
                var ofstX = GetPageOffset();
                Canvas.SetTop(element, ofstX.Y);
                Canvas.SetLeft(element, ofstX.X);
            }
        }

        /// <summary>
        /// このPageで使われるデータを更新する場合
        /// データソースを更新して、Bindingを再度行うように命令する
        /// </summary>
        /// <param name="newsource"></param>
        public void InvalidSource(object newsource)
        {
            // ItemSource is assigned first so that the overriding SetSource sees the new data.
            this.ItemSource = newsource;
            this.SetSource();
        }
    }
}
