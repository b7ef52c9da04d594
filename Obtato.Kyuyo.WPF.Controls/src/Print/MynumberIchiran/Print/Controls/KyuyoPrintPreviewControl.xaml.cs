/*
 * Shows a print preview in a DocumentViewer and rebuilds it on request: UpdateControl marks the
 * preview stale, then UpdateControlInternal runs once the dispatcher is idle or on a 500 ms timer
 * tick. The rebuild raises CreatePrintPage, loads CurrentDocument into the viewer, restores the
 * scroll position and reports the page count through the presenter and PageDataChanged. Zoom is
 * held between MinZoomSize and MaxZoomSize and reported through ZoomSizeChangedHandler. In the
 * KaikeiShinkoku style a clicked page gets a frame and a button that prints only that page. In the
 * HanbaiLight style dragging pans the view. SetGrayMode dims every page outside a given page
 * range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog;
using DocumentViewer = System.Windows.Controls.DocumentViewer;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
    [ComVisible(false)]
    public partial class KyuyoPrintPreviewControl : PrintControlBase
    {
        /// <summary>
        /// byFitCommand is false when raised from the Zoom setter and true when raised after a fit
        /// or clamp (ApplyZoomValue, ZoomSizeChangeInternal).
        /// </summary>
        public delegate void ZoomSizeChanged(double newValue, bool byFitCommand);

        /// <summary>
        /// The same name is given to the overlay Rectangle and used to find it again with
        /// LogicalTreeHelper.FindLogicalNode, so a page never gets two overlays.
        /// </summary>
        private const string GRAY_LAYER_NAME = "ObtatoCommonAppPrintWindowGrayLayer";
        /// <summary>
        /// Chosen once in the constructor from ControlStyle and used for every gray overlay.
        /// </summary>
        private readonly System.Windows.Media.Brush _grayLayerBrush;

        private PrintViewPresenter _presenter;
        //ダブル起動防止
        private static bool isRun;
        /// <summary>
        /// Set when a rebuild is requested and cleared when one starts. It is set again if
        /// CreatePrintPage left CurrentDocument null, so the timer keeps retrying.
        /// </summary>
        private bool validateFlg;
        /// <summary>
        /// Backing field; UpdateControlInternal writes it directly to clear the selection without
        /// running ResetDrawingFrame against the old document.
        /// </summary>
        private FixedPage _selectedPage;
        /// <summary>
        /// Last mouse position during a drag pan; default(Point) means no drag is in progress,
        /// which is why a press must have X and Y above 0 to start one.
        /// </summary>
        private Point _previewPostion;
        /// <summary>
        /// Enabled only while a rebuild is pending; each tick calls UpdateControlInternal.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer();

        /// <summary>
        /// Subscribers build the pages; CurrentDocument is read right after. With no subscriber,
        /// the pending flag is cleared and nothing is rebuilt.
        /// </summary>
        public event Action CreatePrintPage;
        /// <summary>
        /// Raised on the dispatcher with the new page count after each successful rebuild.
        /// </summary>
        public event Action<int> PageDataChanged;
        public event ZoomSizeChanged ZoomSizeChangedHandler;

        public double MaxZoomSize { get; set; }
        public double MinZoomSize { get; set; }

        public double Zoom
        {
            get
            {
                return DocumentViewer.Zoom;
            }
            set
            {
                // Values outside the range are ignored, not clamped: with MaxZoomSize 1000,
                // assigning 1200 leaves the zoom as it was and raises no event. Assigning the
                // current value raises nothing either.
                if (MinZoomSize <= value && MaxZoomSize >= value && DocumentViewer.Zoom != value)
                {
                    DocumentViewer.Zoom = value;
                    if (ZoomSizeChangedHandler != null)
                        ZoomSizeChangedHandler(value, false);
                }
            }
        }

        /// <summary>
        /// Every assignment redraws or hides the selection frame.
        /// </summary>
        private FixedPage SelectedPage
        {
            get
            {
                return _selectedPage;
            }
            set
            {
                _selectedPage = value;
                ResetDrawingFrame();
            }
        }

        /// <summary>
        /// presenter may be null (the parameterless constructor passes null). DataContext is then
        /// left unset.
        /// </summary>
        public KyuyoPrintPreviewControl(IPrintControlContext incontext, PrintViewPresenter presenter)
            : base(incontext)
        {
            _presenter = presenter;
            MinZoomSize = 0;
            MaxZoomSize = 1000;
            InitializeComponent();
            DocumentViewer.ContextMenu = null;
            // Requests that arrive while the timer is running only keep it enabled, so they merge
            // into one rebuild on the next tick.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            timer.IsEnabled = false;
            timer.Tick += new EventHandler(UpdateControlInternal);
            // Runs after Min and Max are set; with both still 0 the range check in the setter
            // would reject 150.
            Zoom = 150;
            if (ControlStyle == ControlStyleMode.HanbaiLight)
            {
                PrevPage.ToolTip = "前のページを表示";
                NextPage.ToolTip = "次のページを表示";
                FitPage.ToolTip = "1ページ全体を表示";
                FitHeight.ToolTip = "ウィンドウの高さに合わせて表示";
                FitWidth.ToolTip = "ウィンドウの幅に合わせて表示";
                ZoomIn.ToolTip = "拡大";
                ZoomOut.ToolTip = "縮小";
                _grayLayerBrush = new SolidColorBrush(Colors.Gray);
            }
            else
            {
                // Alpha 64 on the fill, combined with the rectangle's Opacity of 0.5, keeps the
                // page content visible under the overlay.
                _grayLayerBrush = new SolidColorBrush(new Color { A = 64, R = 56, G = 93, B = 138 });
            }
            if (_presenter != null)
                base.DataContext = _presenter.PageControlModel;
        }

        public KyuyoPrintPreviewControl()
            : this(null, null)
        {
        }

        public void UpdateControl()
        {
            // StopUpdate comes from the base class and suppresses all refresh requests.
            if (StopUpdate)
            {
                return;
            }
            // With no document loaded yet, the rebuild is posted once at ContextIdle instead of
            // waiting for the first 500 ms tick.
            if (DocumentViewer.Document == null)
            {
                validateFlg = true;
                base.Dispatcher.BeginInvoke(new EventHandler(UpdateControlInternal), DispatcherPriority.ContextIdle, null, null);
                return;
            }
            validateFlg = true;
            timer.IsEnabled = true;
        }

        #region privateMethods

        /// <summary>
        /// Needs a non-null presenter with a PrintView.
        /// </summary>
        private void SetResetWaitCursor(bool isWait)
        {
            _presenter.PrintView.SetResetWaitCursorPrintView(isWait);
        }

        private void UpdateControlInternal(object sender, EventArgs e)
        {
            try
            {
                //ダブル起動防止
                if (isRun)
                {
                    return;
                }
                // isRun is static, so a rebuild running in one instance makes every other instance
                // skip its own call until it finishes.
                isRun = true;
                if (validateFlg)
                {
                    // The progress dialog is shown modeless for the rebuild and disposed when the
                    // using block ends.
                    using (ProgressDialog dialog = new ProgressDialog())
                    {
                        SetResetWaitCursor(true);
                        dialog.Owner = Application.Current.MainWindow;
                        dialog.Show();
                        validateFlg = false;
                        if (this.CreatePrintPage != null)
                        {
                            _selectedPage = null;
                            this.FocusMark.Visibility = Visibility.Hidden;
                            this.PrintCurrentPage.Visibility = Visibility.Hidden;
                            // Scroll offsets are captured before the rebuild. They are reapplied
                            // through BeginInvoke so they run after the dispatcher has processed
                            // the new document; when both are 0 nothing is posted.
                            var offsetHorizontalOffset = DocumentViewer.HorizontalOffset;
                            var offsetVerticalOffset = DocumentViewer.VerticalOffset;
                            this.CreatePrintPage();
                            int currentNo = 0;
                            if (this.CurrentDocument != null)
                            {
                                this.DocumentViewer.Document = this.CurrentDocument.GetPaginatorSource();
                                // The page count comes from the presenter's
                                // PageControlModel.MaxPageNo, not from the document just loaded.
                                currentNo = _presenter.PageControlModel.MaxPageNo;
                                if (offsetVerticalOffset != 0 || offsetHorizontalOffset != 0)
                                {
                                    base.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        DocumentViewer.HorizontalOffset = offsetHorizontalOffset;
                                        DocumentViewer.VerticalOffset = offsetVerticalOffset;
                                    }));
                                }
                                //ページ数
                                _presenter.InternalMaxNumberOfPage = currentNo;
                                if (PageDataChanged != null) this.Dispatcher.Invoke(PageDataChanged, currentNo);
                            }
                            else
                            {
                                // No document was produced; keeping the flag set leaves the timer
                                // running, so the rebuild is tried again every 500 ms.
                                validateFlg = true;
                            }
                            SetResetWaitCursor(false);
                        }
                    }
                }
                // Turns the timer off once no rebuild is pending.
                timer.IsEnabled = validateFlg;
                // isRun is cleared here on the normal path, and in the catch if an exception
                // occurs, so later calls are not blocked.
                isRun = false;
            }
            catch
            {
                // Exceptions are swallowed. The cursor is only reset when the presenter and its
                // view exist.
                isRun = false;
                if (_presenter != null && _presenter.PrintView != null) SetResetWaitCursor(false);
                return;
            }
            finally
            {
                // Runs on every call, including the early return when another rebuild is running.
                GC.Collect();
            }
        }

        /// <summary>
        /// remove true deletes the overlay if present; otherwise an overlay sized to the page's
        /// ActualWidth and ActualHeight is added.
        /// </summary>
        private void SetGrayLayer(FixedPage fxpage, bool remove)
        {
            if (fxpage != null)
            {
                if (remove)
                {
                    //Remove from FixedPageElement
                    UIElement grayscaleLayer = LogicalTreeHelper.FindLogicalNode(fxpage, GRAY_LAYER_NAME) as UIElement;
                    if (grayscaleLayer != null)
                        fxpage.Children.Remove(grayscaleLayer);
                }
                else
                {
                    //Add to FixedPageElement
                    if (!(LogicalTreeHelper.FindLogicalNode(fxpage, GRAY_LAYER_NAME) is UIElement))
                    {
                        fxpage.Children.Add(new Rectangle
                        {
                            Fill = this._grayLayerBrush,
                            Opacity = 0.5,
                            Name = GRAY_LAYER_NAME,
                            Width = fxpage.ActualWidth,
                            Height = fxpage.ActualHeight
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Positions the frame and the print button around _selectedPage in PreviewControl
        /// coordinates. This is posted to the dispatcher so it reads positions after layout.
        /// </summary>
        private void ResetDrawingFrame()
        {
            if (_selectedPage == null)
            {
                this.FocusMark.Visibility = Visibility.Hidden;
                this.PrintCurrentPage.Visibility = Visibility.Hidden;
            }
            else
            {
                base.Dispatcher.BeginInvoke(new Action(() =>
                {
                    var p = _selectedPage.TranslatePoint(new Point(0, 0), this.PreviewControl);
                    var p1 = _selectedPage.TranslatePoint(new Point(_selectedPage.Width, SelectedPage.Height), this.PreviewControl);
                    // The page's top-left must map above and left of its bottom-right. If it does
                    // not, both elements are hidden.
                    if (p.X < p1.X && p.Y < p1.Y)
                    {
                        var matrix = this.DocumentViewer.TransformToVisual(this.PreviewControl);
                        // The viewport rectangle is mapped into PreviewControl coordinates and
                        // clips the frame, so only the part of it inside the visible viewport is
                        // drawn.
                        this.FocusMark.Clip = new RectangleGeometry(matrix.TransformBounds(new Rect(0, 0, DocumentViewer.ViewportWidth, DocumentViewer.ViewportHeight)));
                        this.FocusMark.ClipToBounds = false;
                        // Corners go top-left, bottom-left, bottom-right, top-right to form a
                        // closed rectangle.
                        PointCollection points = new PointCollection();
                        points.Add(p);
                        points.Add(new Point(p.X, p1.Y));
                        points.Add(p1);
                        points.Add(new Point(p1.X, p.Y));
                        this.FocusMark.Points = points;
                        FocusMark.Visibility = Visibility.Visible;
                        // The button's right edge sits at the page's right or the viewport's
                        // right, whichever is further left: page right 900, viewport right 800,
                        // button width 100 gives left 700.
                        Canvas.SetLeft(this.PrintCurrentPage, Math.Min(p1.X, matrix.Transform(new Point(DocumentViewer.ViewportWidth, 0)).X) - PrintCurrentPage.ActualWidth);
                        // The button is placed at the lower of page top and viewport top if it
                        // still ends above the page bottom. Example: viewport top 50, page top 20,
                        // height 30, page bottom 200 gives top 50. Otherwise it is pinned to the
                        // page bottom and clipped.
                        if (Math.Max(p.Y, matrix.Transform(new Point(0, 0)).Y) + PrintCurrentPage.ActualHeight < p1.Y)
                        {
                            Canvas.SetTop(this.PrintCurrentPage, Math.Max(p.Y, matrix.Transform(new Point(0, 0)).Y));
                            PrintCurrentPage.Clip = null;
                        }
                        else
                        {
                            Canvas.SetTop(this.PrintCurrentPage, p1.Y - PrintCurrentPage.ActualHeight);
                            // The clip is built in the button's own coordinates, offset by the top
                            // just set.
                            PrintCurrentPage.Clip = new RectangleGeometry(matrix.TransformBounds(new Rect(0, -(p1.Y - PrintCurrentPage.ActualHeight), PrintCurrentPage.ActualWidth, PrintCurrentPage.ActualHeight)));
                        }
                        PrintCurrentPage.ClipToBounds = true;
                        this.PrintCurrentPage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.FocusMark.Visibility = Visibility.Hidden;
                        this.PrintCurrentPage.Visibility = Visibility.Hidden;
                    }
                }));
            }
        }

        /// <summary>
        /// Runs synchronously. If clamping changes the zoom, the setter raises the event with
        /// false, and then the event is raised again with true, so handlers can see two
        /// notifications.
        /// </summary>
        private void ApplyZoomValue()
        {
            base.Dispatcher.Invoke(new Action(() =>
            {
                Zoom = Zoom > MaxZoomSize ? MaxZoomSize
                    : Zoom < MinZoomSize ? MinZoomSize : Zoom;
                if (ZoomSizeChangedHandler != null)
                    ZoomSizeChangedHandler(Zoom, true);
            }));
        }

        #endregion

        #region Eventname

        private void PrintCurrentPage_Click(object sender, RoutedEventArgs e)
        {
            if (this.SelectedPage != null)
            {
                // Prints only the page selected with a click, through the base class.
                base.ExecPrint(this.SelectedPage);
            }
        }

        private void PreviewControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The viewer is sized explicitly to the preview area on every resize.
            DocumentViewer.Width = e.NewSize.Width;
            DocumentViewer.Height = e.NewSize.Height;
        }

        private void PART_ContentHost_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Scrolling moves the page, so the frame and button are recomputed.
            ResetDrawingFrame();
        }

        private void Next_Click(object sender, RoutedEventArgs e)
        {
            _presenter.TurnNextPreviousPage(true);
        }

        private void Prev_Click(object sender, RoutedEventArgs e)
        {
            _presenter.TurnNextPreviousPage(false);
        }

        /// <summary>
        /// Each fit command fits first and then clamps and reports the zoom through ApplyZoomValue.
        /// </summary>
        private void FitToPage_Click()
        {
            DocumentViewer.FitToMaxPagesAcross(1);
            ApplyZoomValue();
        }

        private void FitToHeight_Click()
        {
            DocumentViewer.FitToHeight();
            ApplyZoomValue();
        }

        private void FitToWidth_Click()
        {
            DocumentViewer.FitToWidth();
            ApplyZoomValue();
        }

        private void PageNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            int currentNo;
            // Non-numeric or out-of-range input such as "abc" or 0 restores the current page
            // number instead of changing the page.
            if (int.TryParse((sender as TextBox).Text, out currentNo)
                && _presenter.PageControlModel.IsValidateCurrentNo(currentNo))
            {
                // The binding source is written only after validation, and then the presenter is
                // told to reconfigure.
                tb.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                _presenter.UpdateConfiguration();
            }
            else
            {
                tb.Text = _presenter.PageControlModel.CurrentPageNo.ToString();
            }
        }

        private void Bar_Loaded(object sender, RoutedEventArgs e)
        {
            // The hover border brush is taken from resources by ControlStyle. Bars rest at opacity
            // 0.3 and go fully opaque with a border while hovered.
            System.Windows.Media.Brush borderBrush = (System.Windows.Media.Brush)base.Resources[ControlStyle == ControlStyleMode.HanbaiLight
                ? "NavigatorBorderBrush_HanbaiLight"
                : "NavigatorBorderBrush_KaikeiShinkoku"];
            (sender as Border).MouseEnter += new MouseEventHandler(delegate(object obj, MouseEventArgs evt)
            {
                (obj as Border).Opacity = 1.0;
                (obj as Border).BorderBrush = borderBrush;
            });
            (sender as Border).MouseLeave += new MouseEventHandler(delegate(object obj, MouseEventArgs evt)
            {
                (obj as Border).Opacity = 0.3;
                (obj as Border).BorderBrush = Brushes.Transparent;
            });
            (sender as Border).Opacity = 0.3;
        }

        /// <summary>
        /// Deferred clamp written straight to DocumentViewer.Zoom, bypassing the setter, so only
        /// the byFitCommand true event is raised.
        /// </summary>
        private void ZoomSizeChangeInternal(object sender, TextChangedEventArgs e)
        {
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                DocumentViewer.Zoom = DocumentViewer.Zoom > MaxZoomSize ? MaxZoomSize
                    : DocumentViewer.Zoom < MinZoomSize ? MinZoomSize : DocumentViewer.Zoom;
                if (ZoomSizeChangedHandler != null)
                    ZoomSizeChangedHandler(Zoom, true);
            }));
        }

        private void ThroughMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel up gives a positive Delta and scrolls up. The offset is floored at 0: offset
            // 60 with Delta 120 gives 0.
            var newValue = DocumentViewer.VerticalOffset - e.Delta;
            newValue = newValue < 0 ? 0 : newValue;
            DocumentViewer.VerticalOffset = newValue;
        }

        private void DocumentViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            switch (ControlStyle)
            {
                case ControlStyleMode.KaikeiShinkoku:
                    FrameworkElement element;
                    // Walks up logical parents from the hit element to the enclosing FixedPage.
                    // Clicking the selected page again deselects it.
                    for (element = PreviewControl.InputHitTest(e.GetPosition(PreviewControl)) as FrameworkElement;
                        element != null;
                        element = element.Parent as FrameworkElement)
                    {
                        if (element is FixedPage)
                        {
                            if (element == SelectedPage)
                                SelectedPage = null;
                            else
                                SelectedPage = element as FixedPage;
                            break;
                        }
                    }
                    break;
                case ControlStyleMode.HanbaiLight:
                    Point p = e.GetPosition(DocumentViewer);
                    // A drag starts only strictly inside the viewport. It takes focus, captures
                    // the mouse, shows the grab cursor and records the start point.
                    if (p.X < DocumentViewer.ViewportWidth && p.Y < DocumentViewer.ViewportHeight && p.X > 0 && p.Y > 0)
                    {
                        DocumentViewer.Focus();
                        DocumentViewer.CaptureMouse();
                        DocumentViewer.Cursor = ((FrameworkElement)base.Resources["CursorGrab"]).Cursor;
                        _previewPostion = e.GetPosition(DocumentViewer);
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void DocumentViewerMouseMove(object sender, MouseEventArgs e)
        {
            if (this._previewPostion != default(Point))
            {
                Point position = e.GetPosition(DocumentViewer);
                // Content follows the mouse: previous X 100, current X 130 and offset 200 give
                // offset 170. Both offsets are floored at 0.
                var newHorizontal = DocumentViewer.HorizontalOffset - (position.X - this._previewPostion.X);
                var newVertical = DocumentViewer.VerticalOffset - (position.Y - this._previewPostion.Y);
                newHorizontal = newHorizontal < 0 ? 0 : newHorizontal;
                newVertical = newVertical < 0 ? 0 : newVertical;
                DocumentViewer.HorizontalOffset = newHorizontal;
                DocumentViewer.VerticalOffset = newVertical;
                this._previewPostion = position;
            }
        }

        private void DocumentViewerMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Ends any drag unconditionally and restores the default cursor.
            this._previewPostion = default(Point);
            DocumentViewer.ReleaseMouseCapture();
            DocumentViewer.Cursor = null;
        }

        private void FocusMark_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the frame clears the selection and hides the frame.
            SelectedPage = null;
        }

        private void ZoomIn_LeftMouseClick()
        {
            IncreaseZoom();
        }

        private void ZoomOut_LeftMouseClick()
        {
            DecreaseZoom();
        }

        private void PrintControlBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stops pending rebuilds and clears the static flag so other instances are not left
            // blocked.
            if (timer != null)
                timer.IsEnabled = false;

            isRun = false;
        }

        #endregion

        #region publicMethods

        public void UpdateGrayMode()
        {
            if (this.CurrentWriter != null)
            {
                // Uses the current writer's output page range.
                this.SetGrayMode(CurrentWriter.OutputDeviceInfo.Range);
            }
        }

        public void SetGrayMode(IEnumerable<int> range)
        {
            // range holds 1-based page numbers. Pages in it lose their overlay and all others get
            // one: range {2,3} on 4 pages dims pages 1 and 4.
            var pages = range.ToArray();
            if (this.CurrentDocument != null)
            {
                for (int i = 0; i < this.CurrentDocument.MaxPageNo; i++)
                {
                    var docPage = this.CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(i);
                    this.SetGrayLayer(docPage.Visual as FixedPage, pages.Contains(i + 1));
                }
            }
        }

        /// <summary>
        /// These public commands are deferred to the dispatcher and, unlike the toolbar handlers,
        /// neither clamp the zoom nor raise the zoom event.
        /// </summary>
        public void FitToMaxPagesAcross(int pagesAcross)
        {
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                DocumentViewer.FitToMaxPagesAcross(pagesAcross);
            }));
        }

        public void FitToHeight()
        {
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                DocumentViewer.FitToHeight();
            }));
        }

        public void FitToWidth()
        {
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                DocumentViewer.FitToWidth();
            }));
        }

        /// <summary>
        /// Zoom-out clicks also route here; the viewer picks the step.
        /// </summary>
        public void DecreaseZoom()
        {
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                DocumentViewer.DecreaseZoom();
            }));
        }

        /// <summary>
        /// Zoom-in clicks route here, deferred like the other viewer commands.
        /// </summary>
        public void IncreaseZoom()
        {
            base.Dispatcher.BeginInvoke(new Action(() =>
            {
                DocumentViewer.IncreaseZoom();
            }));
        }

        #endregion
    }
}
