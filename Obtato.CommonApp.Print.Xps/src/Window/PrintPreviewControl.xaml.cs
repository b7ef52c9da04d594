/*
 * Hosts a WPF DocumentViewer that shows a print preview built on request by a CreatePrintPage
 * subscriber, and adds page selection, graying of pages, zoom fitting and drag-scrolling on top of
 * it. Rebuild requests from UpdateControl are batched through validateFlg and either a 500 ms
 * DispatcherTimer or an idle dispatcher call, and are carried out in UpdateControlInternal, which
 * loads CurrentDocument into the viewer, keeps the scroll position and reports the page count
 * through PageDataChanged. In the KaikeiShinkoku style a click selects a page, and
 * ResetDrawingFrame then draws a frame and places a print button over it, redrawn on every scroll.
 * Zoom set through the Zoom property or the fit commands stays between MinZoomSize and MaxZoomSize
 * and is reported through ZoomSizeChangedHandler. Most view updates are queued with
 * Dispatcher.BeginInvoke so they read layout values after WPF has processed the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// PrintPreviewControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintPreviewControl : PrintControlBase
    {
        /// <summary>
        /// Name given to the gray overlay rectangle; SetGrayLayer looks it up with
        /// LogicalTreeHelper.FindLogicalNode so each page carries at most one overlay.
        /// </summary>
        private const string GRAY_LAYER_NAME = "ObtatoCommonAppPrintWindowGrayLayer";
        private readonly Brush _grayLayerBrush;

        #region event

        /// <summary>
        /// Raised by UpdateControlInternal to have the subscriber build the preview; the result is
        /// read back from CurrentDocument afterwards, and with no subscriber no rebuild happens.
        /// </summary>
        public event Action CreatePrintPage;

        /// <summary>
        /// Receives the new page count after a rebuild, or 0 when the document is cleared or the
        /// rebuild produced none.
        /// </summary>
        public event Action<int> PageDataChanged;

        /// <summary>
        /// Receives the bool returned by ExecPrint together with the selected page that was
        /// printed.
        /// </summary>
        public event Action<bool, FixedPage> PrintedCurrentPage;

        public double MaxZoomSize { get; set; }

        public double MinZoomSize { get; set; }

        /// <summary>
        /// byFitCommand is false when the Zoom setter made the change, and true when a fit command
        /// or the zoom text handler reports it.
        /// </summary>
        public delegate void ZoomSizeChanged(double newValue, bool byFitCommand);
        public event ZoomSizeChanged ZoomSizeChangedHandler;

        public double Zoom
        {
            get
            {
                return DocumentViewer.Zoom;
            }
            set
            {
                // Out-of-range or unchanged values are dropped silently: with MaxZoomSize 1000,
                // setting 1200 leaves the zoom as it was and raises no event.
                if (MinZoomSize <= value && MaxZoomSize >= value && DocumentViewer.Zoom != value)
                {
                    DocumentViewer.Zoom = value;
                    if (ZoomSizeChangedHandler != null) ZoomSizeChangedHandler(value, false);
                }
            }
        }
        #endregion event

        /// <summary>
        /// Debounces rebuilds; UpdateControl enables it and each tick calls UpdateControlInternal
        /// until validateFlg stays false.
        /// </summary>
        DispatcherTimer timer = new DispatcherTimer();
        public PrintPreviewControl(IPrintControlContext incontext)
            : base(incontext)
        {
            // With MinZoomSize 0 and MaxZoomSize 1000, the clamps below accept any zoom from 0 to
            // 1000 percent.
            MinZoomSize = 0; //基本ゼロ表示しないため
            MaxZoomSize = 1000; //1000%が最大表示

            InitializeComponent();

            // ヒットテストを通す要素が Canvas なので、WPF標準のContextMenuを削除する
            // DocumentViewerを表示してヒットテストを通す要素としてしまうと
            // 内部のピン止め用の図形がポインターのあるなしにかかわらず表示となってしまう。
            DocumentViewer.ContextMenu = null;

            // Repeated UpdateControl calls within 500 ms only set validateFlg again, so they end
            // in one rebuild on the next tick.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            timer.IsEnabled = false;
            timer.Tick += UpdateControlInternal;

            // The HanbaiLight style gets its own tooltips and a plain gray overlay brush; every
            // other style gets a semi-transparent custom color.
            if (ControlStyle == ControlStyleMode.HanbaiLight)
            {
                this.PrevPage.ToolTip = "前のページを表示";
                this.NextPage.ToolTip = "次のページを表示";
                this.FitPage.ToolTip = "1ページ全体を表示";
                this.FitHeight.ToolTip = "ウィンドウの高さに合わせて表示";
                this.FitWidth.ToolTip = "ウィンドウの幅に合わせて表示";
                //印刷プレビューのグレー表示
                _grayLayerBrush = new SolidColorBrush(Colors.Gray);
            }
            else
            {
                //印刷プレビューのグレー表示
                _grayLayerBrush = new SolidColorBrush(new Color { A = 64, R = 56, G = 93, B = 138 });
            }
        }

        public PrintPreviewControl()
            : this(null)
        {
        }

        public void ClearDocument()
        {
            // Clears both the stored document and the viewer, then reports 0 pages synchronously
            // before the page box is refreshed.
            this.CurrentDocument = null;
            this.DocumentViewer.Document = null;
            this.MaxPages.Content = "0";
            if (PageDataChanged != null)
            {
                this.Dispatcher.Invoke(PageDataChanged, 0);
            }
            SetPageNumber();
        }

        /// <summary>
        /// 内部配置についての更新をかけなおす予約
        /// </summary>
        public void UpdateControl()
        {
            // While StopUpdate is true, requests are dropped and validateFlg is left as it is.
            if (StopUpdate) return;

            // With no document shown, one idle-priority dispatcher call does the rebuild; once a
            // document exists, the timer is used instead so bursts of requests collapse into a
            // single rebuild.
            if (DocumentViewer.Document == null)
            {
                validateFlg = true;
                this.Dispatcher.BeginInvoke(new EventHandler(this.UpdateControlInternal), System.Windows.Threading.DispatcherPriority.ContextIdle, null, null);
            }
            else
            {
                validateFlg = true;
                timer.IsEnabled = true;
            }
        }

        /// <summary>
        /// Set by UpdateControl and cleared by UpdateControlInternal when it starts a rebuild; a
        /// request made while the rebuild runs sets it again and keeps the timer alive.
        /// </summary>
        bool validateFlg = false;

        private static bool isRun = false;

        /// <summary>
        /// isRun is static, so it is shared by every instance: while one instance is inside this
        /// method, the others return at once. If an exception is thrown after it is set, the catch
        /// logs it and clears it, so later calls can run again.
        /// </summary>
        private void UpdateControlInternal(object sender, EventArgs e)
        {
            try
            {
                // An early return here skips the timer update below, so an enabled timer stays on
                // and retries on its next tick.
                if(isRun) return;
                isRun = true;
                if (validateFlg)
                {
                    validateFlg = false;

                    // Without a subscriber the request is used up without changing the view.
                    if (CreatePrintPage != null)
                    {
                        //再配置時、フォーカスを外したいのでnullしておく。
                        this._selectedPage = null;
                        // The pages are about to be replaced, so the selection is cleared through
                        // the field, not the property, which avoids a ResetDrawingFrame call for a
                        // page that is going away.
                        this.FocusMark.Visibility = Visibility.Collapsed;
                        this.PrintCurrentPage.Visibility = Visibility.Collapsed;


                        // The scroll offsets are saved before loading the new document, which
                        // resets them.
                        double bakHorizontalOffset = DocumentViewer.HorizontalOffset;
                        double bakVerticalOffset = DocumentViewer.VerticalOffset;

                        CreatePrintPage();

                        int maxVal = 0;

                        //ここでプレビュー表示
                        if (this.CurrentDocument != null)
                        {
                            this.DocumentViewer.Document = this.CurrentDocument.GetPaginatorSource();
                            maxVal = this.CurrentDocument.MaxPageNo;
                            this.MaxPages.Content = maxVal.ToString();
                            if (bakVerticalOffset != 0 || bakHorizontalOffset != 0)
                            {
                                // Restoring is queued so it runs after the viewer has laid out the
                                // new document; at offset (0,0) nothing needs restoring.
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    DocumentViewer.HorizontalOffset = bakHorizontalOffset;
                                    DocumentViewer.VerticalOffset = bakVerticalOffset;
                                }));
                            }
                        }
                        else
                        {
                            this.DocumentViewer.Document = null;
                            this.MaxPages.Content = "0";
                        }

                        if (PageDataChanged != null)
                        {
                            this.Dispatcher.Invoke(PageDataChanged, maxVal);
                        }

                        SetPageNumber();
                    }
                }
                // Keeps the timer running only if another request came in during the rebuild;
                // otherwise it stops until the next UpdateControl.
                timer.IsEnabled = validateFlg;
                isRun = false;
            }
            catch (Exception ex)
            {
                isRun = false;
                Logger.Error("", ex);
            }
        }

        #region 印刷プレビューの選択
        /// <summary>
        /// Currently selected page, or null; UpdateControlInternal clears it directly without
        /// redrawing.
        /// </summary>
        private FixedPage _selectedPage = null;

        /// <summary>
        /// 選択状態を表すページ FixedPage
        /// 選択状態にあるページに枠線を引く
        /// </summary>
        private FixedPage SelectedPage
        {
            get { return this._selectedPage; }
            set
            {
                // Every assignment, including null, redraws or hides the frame and the print
                // button.
                this._selectedPage = value;
                ResetDrawingFrame(); //枠線の再配置
            }
        }


        /// <summary>
        /// 印刷プレビューのグレー表示
        /// 対象の図形に対してグレーフィルタを適用し無効状態に見せる
        /// </summary>
        /// <param name="fxpage"></param>
        /// <param name="remove"></param>
        private void SetGrayLayer(FixedPage fxpage, bool remove)
        {
            if (fxpage != null)
            {
                // Both branches are idempotent: removing a missing overlay or adding one that is
                // already present changes nothing.
                if (remove)
                {
                    var child = LogicalTreeHelper.FindLogicalNode(fxpage, GRAY_LAYER_NAME) as UIElement;
                    if (child != null)
                    {
                        fxpage.Children.Remove(child);
                    }
                }
                else
                {
                    var child = LogicalTreeHelper.FindLogicalNode(fxpage, GRAY_LAYER_NAME) as UIElement;
                    if (child == null)
                    {
                        // The overlay gets the page's ActualWidth and ActualHeight when it is
                        // added and is not resized afterwards; its 0.5 opacity is applied on top
                        // of the brush color.
                        fxpage.Children.Add(new Rectangle()
                        {
                            Fill = _grayLayerBrush,
                            Opacity = 0.5,
                            Name = GRAY_LAYER_NAME,
                            Width = fxpage.ActualWidth,
                            Height = fxpage.ActualHeight
                        });
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws the selection frame and the print button for _selectedPage, or hides both when
        /// nothing is selected, and then refreshes the page number box.
        /// </summary>
        private void ResetDrawingFrame()
        {
            if (_selectedPage == null)
            {
                this.FocusMark.Visibility = Visibility.Collapsed;
                this.PrintCurrentPage.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Deferred so that TranslatePoint reads positions after the current layout or
                // scroll change has been applied.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The page's top-left and bottom-right corners are mapped into PreviewControl
                    // coordinates, the canvas that holds FocusMark and PrintCurrentPage.
                    var top = this._selectedPage.TranslatePoint(new System.Windows.Point(0, 0), this.PreviewControl);
                    var bottom = this._selectedPage.TranslatePoint(new System.Windows.Point(this._selectedPage.Width, this.SelectedPage.Height), this.PreviewControl);

                    // A page with no visible area (zero size, or a transform that flips the
                    // corners) hides the frame and the button.
                    if (top.X < bottom.X && top.Y < bottom.Y)
                    {
                        var transform = this.DocumentViewer.TransformToVisual(this.PreviewControl);
                        // The frame is clipped to the viewer's viewport, so page edges scrolled
                        // out of view are not drawn over the scrollbars or the surroundings.
                        FocusMark.Clip = new RectangleGeometry(transform.TransformBounds(new Rect(0, 0, this.DocumentViewer.ViewportWidth, this.DocumentViewer.ViewportHeight)));
                        FocusMark.ClipToBounds = false;

                        var points = new PointCollection();
                        new[] { 
                            top,
                            new Point(top.X, bottom.Y),
                            bottom,
                            new Point(bottom.X, top.Y)}.ForEach(val => { points.Add(val); });

                        this.FocusMark.Points = points;
                        this.FocusMark.Visibility = Visibility.Visible;
                        // The button's right edge sits at the page's right edge or at the
                        // viewport's right edge, whichever is further left, so it stays visible
                        // when the page is wider than the view.
                        Canvas.SetLeft(PrintCurrentPage, Math.Min(bottom.X, transform.Transform(new System.Windows.Point(this.DocumentViewer.ViewportWidth, 0)).X) - PrintCurrentPage.ActualWidth);

                        // Checks whether the button fits below the page top or the viewport top,
                        // whichever is lower. Example: top.Y -50, viewport top 0, button height 30
                        // gives 30; if bottom.Y is 200, the button is placed at y 0.
                        var viewT = Math.Max(top.Y, transform.Transform(new System.Windows.Point(0, 0)).Y) + PrintCurrentPage.ActualHeight;
                        if (viewT < bottom.Y)
                        {
                            Canvas.SetTop(PrintCurrentPage, Math.Max(top.Y, transform.Transform(new System.Windows.Point(0, 0)).Y));
                            PrintCurrentPage.Clip = null;
                        }
                        else
                        {
                            // When the page's bottom is too close for that, the button is placed
                            // against the page bottom and clipped so that it does not spill past
                            // the page.
                            Canvas.SetTop(PrintCurrentPage, bottom.Y - PrintCurrentPage.ActualHeight);
                            PrintCurrentPage.Clip = new RectangleGeometry(transform.TransformBounds(new Rect(0, -(bottom.Y - PrintCurrentPage.ActualHeight), PrintCurrentPage.ActualWidth, PrintCurrentPage.ActualHeight)));
                        }
                        PrintCurrentPage.ClipToBounds = true;
                        PrintCurrentPage.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.FocusMark.Visibility = Visibility.Collapsed;
                        this.PrintCurrentPage.Visibility = Visibility.Collapsed;
                    }
                }));
            }
            SetPageNumber();
        }

        /// <summary>
        /// 印刷要求
        /// ２つ目の重複した印刷ボタンのClick
        /// </summary>
        private void PrintCurrentPage_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selected page; otherwise prints that page and reports the
            // result to PrintedCurrentPage synchronously.
            if (this.SelectedPage != null)
            {
                var changeValue = ExecPrint(SelectedPage);

                if (PrintedCurrentPage != null)
                {
                    this.Dispatcher.Invoke(PrintedCurrentPage, changeValue, SelectedPage);
                }
            }
        }

        private void PreviewControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The viewer is sized to the container by hand, as it sits inside a canvas that does
            // not size its children.
            DocumentViewer.Width = e.NewSize.Width;
            DocumentViewer.Height = e.NewSize.Height;

            //ビューポートなどの同期は、画面描画完了後
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The navigation bar is limited to the viewport width minus the border padding,
                // and the border is clipped at the viewport's right edge measured from its own
                // Canvas.Left.
                NavigationBar.MaxWidth = DocumentViewer.ViewportWidth - NavigationBorder.Padding.Left - NavigationBorder.Padding.Right;
                var transform = DocumentViewer.TransformToVisual(this.PreviewControl);
                NavigationBorder.Clip = new RectangleGeometry(transform.TransformBounds(new Rect(0, 0, DocumentViewer.ViewportWidth - (double)NavigationBorder.GetValue(Canvas.LeftProperty), DocumentViewer.ViewportHeight)));
            }));
        }

        private void PART_ContentHost_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Every scroll moves the page relative to the canvas, so the frame and the print
            // button are recomputed.
            ResetDrawingFrame();
        }

        #region Page Navigator

        private void Next_Click()
        {
            this.DocumentViewer.NextPage();
            SetPageNumber();
        }

        private void Prev_Click()
        {
            this.DocumentViewer.PreviousPage();
            SetPageNumber();
        }

        private void ApplyZoomValue()
        {
            // Clamps the current zoom into range and then reports it with byFitCommand true. If
            // the zoom was above the maximum, the setter also raises one event with false first.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.Zoom = this.Zoom > this.MaxZoomSize ? this.MaxZoomSize : this.Zoom < this.MinZoomSize ? this.MinZoomSize : this.Zoom;
                if (ZoomSizeChangedHandler != null) ZoomSizeChangedHandler(this.Zoom, true);
                SetPageNumber();
            }));
        }

        private void FitToPage_Click()
        {
            // Each fit method only queues its zoom change, so the value reported by ApplyZoomValue
            // may come before that queued change runs.
            this.FitToMaxPagesAcross(1);
            ApplyZoomValue();
        }

        private void FitToHeight_Click()
        {
            this.FitToHeight();
            ApplyZoomValue();
        }

        private void FitToWidth_Click()
        {
            this.FitToWidth();
            ApplyZoomValue();
        }

        private void PageNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            int n = 0;
            // Text that is not a number is ignored, and SetPageNumber then writes the real page
            // number back into the box, which undoes the bad input.
            if (Int32.TryParse(PageNumber.Text, out n))
            {
                this.DocumentViewer.GoToPage(n);
            }
            SetPageNumber();
        }

        private void SetPageNumber()
        {
            // Queued so it reads the page number and the Prev/Next states after the viewer has
            // handled the navigation.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                PageNumber.Text = this.DocumentViewer.MasterPageNumber.ToString();
                this.PrevPage.Enable = this.DocumentViewer.CanGoToPreviousPage;
                this.NextPage.Enable = this.DocumentViewer.CanGoToNextPage;
            }));
        }

        private void Bar_Loaded(object sender, RoutedEventArgs e)
        {
            // The hover border color depends on the control style; the bar stays at opacity 0.3
            // until the pointer enters it and returns to 0.3 when the pointer leaves.
            var colorBrush = (System.Windows.Media.Brush)this.Resources["NavigatorBorderBrush_KaikeiShinkoku"];
            if (ControlStyle == ControlStyleMode.HanbaiLight)
            {
                colorBrush = (System.Windows.Media.Brush)this.Resources["NavigatorBorderBrush_HanbaiLight"];
            }
            (sender as Border).MouseEnter += (obj, evt) =>
            {
                (obj as Border).Opacity = 1.0;
                (obj as Border).BorderBrush = colorBrush;
            };

            (sender as Border).MouseLeave += (obj, evt) =>
            {
                (obj as Border).Opacity = 0.3;
                (obj as Border).BorderBrush = System.Windows.Media.Brushes.Transparent;
            };

            (sender as Border).Opacity = 0.3;
        }
        #endregion
        #region ZoomSize
        private void ZoomSizeChangeInternal(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Clamps the viewer's zoom directly, without the Zoom setter, so the only event raised
            // is the one below with byFitCommand true.
            this.DocumentViewer.Zoom = this.DocumentViewer.Zoom > this.MaxZoomSize ? this.MaxZoomSize : this.DocumentViewer.Zoom < this.MinZoomSize ? this.MinZoomSize : this.DocumentViewer.Zoom;
            if (ZoomSizeChangedHandler != null) ZoomSizeChangedHandler(this.Zoom, true);
        }
        #endregion

        private void ThroughMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Scrolling only moves vertically and never goes below 0: an offset of 50 with a wheel
            // delta of +120 gives -70, stored as 0.
            double offset = DocumentViewer.VerticalOffset - e.Delta;
            offset = offset < 0 ? 0 : offset;
            DocumentViewer.VerticalOffset = offset;
        }

        /// <summary>
        /// 印刷画面で印刷対象ページの状態変更がかかった場合にプレビューのページにグレー表示をつける。
        /// </summary>
        public void UpdateGrayMode()
        {
            if (CurrentWriter != null)
            {
                // The page range comes from the current writer's output settings; without a writer
                // nothing changes.
                this.SetGrayMode(CurrentWriter.OutputDeviceInfo.Range);
            }
        }

        /// <summary>
        /// 印刷プレビューのグレー表示
        /// _grayLayerBrushで色を指定して見ばえを変更しグレー表示する対象となるページを指定する。
        /// 0ページから順に。
        /// </summary>
        /// <param name="range"></param>
        public void SetGrayMode(IEnumerable<int> range)
        {
            // The range holds 1-based page numbers of the pages to print. Pages in it get the
            // overlay removed and all others are grayed: with MaxPageNo 3 and range {1,3}, only
            // index 1 (page 2) is grayed.
            var rangearr = range.ToArray();
            if (CurrentDocument != null)
            {
                for (int i = 0; i < CurrentDocument.MaxPageNo; i++)
                {
                    var dpage = CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(i);
                    SetGrayLayer(dpage.Visual as System.Windows.Documents.FixedPage, rangearr.Contains(i + 1));
                }
            }
        }

        private double GetFitHeightSize()
        {
            //FixedPage の 1ページ目でざっくり高さを表示しようとした
            double pageHeight = CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(0).Size.Height;
            double viewportHeight = (this.DocumentViewer.ViewportHeight) - System.Windows.SystemParameters.HorizontalScrollBarHeight;
            double scale = (viewportHeight / pageHeight) * 100.0;

            return scale > this.MaxZoomSize ? this.MaxZoomSize : scale < this.MinZoomSize ? this.MinZoomSize : scale;
        }

        private double GetFitWidthSize()
        {
            double pageWidth = CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(0).Size.Width;
            double viewportWidth = (this.DocumentViewer.ViewportWidth) - System.Windows.SystemParameters.VerticalScrollBarWidth;
            // Works like the height fit, using the vertical scrollbar width, and a result below
            // MinZoomSize is raised to it.
            double scale = (viewportWidth / pageWidth) * 100.0;

            return scale > this.MaxZoomSize ? this.MaxZoomSize : scale < this.MinZoomSize ? this.MinZoomSize : scale;
        }

        public void FitToMaxPagesAcross(int pagesAcross)
        {
            if (this.CurrentDocument != null)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Takes the smaller of the two fits so that the whole first page is visible:
                    // fits of 60 and 80 give 60.
                    this.Zoom = Math.Min(GetFitHeightSize(), GetFitWidthSize());
                }));
            }
        }

        public void FitToHeight()
        {
            if (this.CurrentDocument != null)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.Zoom = GetFitHeightSize();
                }));
            }
        }

        public void FitToWidth()
        {
            if (this.CurrentDocument != null)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.Zoom = GetFitWidthSize();
                }));
            }
        }

        public void DecreaseZoom()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The viewer's own zoom steps bypass the Zoom setter, so no ZoomSizeChangedHandler
                // event is raised and no Min/Max clamp is applied here.
                this.DocumentViewer.DecreaseZoom();
            }));
        }

        public void IncreaseZoom()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.DocumentViewer.IncreaseZoom();
            }));
        }

        /// <summary>
        /// Last pointer position of a drag in viewer coordinates; default(Point), that is (0,0),
        /// means no drag is in progress.
        /// </summary>
        Point _previewPostion;

        private void DocumentViewerMouseDown(object sender, MouseButtonEventArgs e)
        {
            switch (ControlStyle)
            {
                case ControlStyleMode.KaikeiShinkoku:
                    //checkBoxのIsCheckedの操作と判定が被り、チェックがつかないの対応
                    //オリジナルDocumentViewerの機能を一部コピーして再配置
                    for (FrameworkElement frame = PreviewControl.InputHitTest(e.GetPosition(PreviewControl)) as FrameworkElement; frame != null; frame = frame.Parent as FrameworkElement)
                    {
                        if (frame is FixedPage)
                        {
                            if (frame == this.SelectedPage)
                            {
                                this.SelectedPage = null;
                            }
                            else
                            {
                                this.SelectedPage = frame as FixedPage;
                            }
                            break;
                        }
                    }
                    break;

                case ControlStyleMode.HanbaiLight:
                    //***********************************
                    // プレビューの手動スクロール実装
                    var documentViewerPosition = e.GetPosition(this.DocumentViewer);
                    // A drag only starts strictly inside the viewport, which leaves out the
                    // scrollbars; capturing the mouse keeps move and up events coming while the
                    // pointer is outside the viewer.
                    if (documentViewerPosition.X < this.DocumentViewer.ViewportWidth && documentViewerPosition.Y < this.DocumentViewer.ViewportHeight
                        && documentViewerPosition.X > 0 && documentViewerPosition.Y > 0)
                    {
                        this.DocumentViewer.Focus();
                        this.DocumentViewer.CaptureMouse();
                        this.DocumentViewer.Cursor = ((FrameworkElement)this.Resources["CursorGrab"]).Cursor;
                        this._previewPostion = e.GetPosition(this.DocumentViewer);
                        e.Handled = true;
                    }
                    break;
                case ControlStyleMode.Standard:
                default:
                    break;
            }
        }

        private void DocumentViewerMouseMove(object sender, MouseEventArgs e)
        {
            if (_previewPostion != default(Point))
            {
                Point pt = e.GetPosition(this.DocumentViewer);
                // The offsets move against the pointer so the content follows it: a move from
                // (100,100) to (110,90) reduces the horizontal offset by 10 and raises the
                // vertical offset by 10, and neither goes below 0.
                var ofsx = this.DocumentViewer.HorizontalOffset - (pt.X - this._previewPostion.X);
                var ofsy = this.DocumentViewer.VerticalOffset - (pt.Y - this._previewPostion.Y);
                ofsx = ofsx < 0 ? 0 : ofsx;
                ofsy = ofsy < 0 ? 0 : ofsy;
                this.DocumentViewer.HorizontalOffset = ofsx;
                this.DocumentViewer.VerticalOffset = ofsy;

                this._previewPostion = pt;
            }
        }

        private void DocumentViewerMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Ends a drag in every style by resetting the position and releasing the capture and
            // the grab cursor.
            _previewPostion = default(Point);
            this.DocumentViewer.ReleaseMouseCapture();
            this.DocumentViewer.Cursor = null;
        }

        private void FocusMark_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the frame deselects the page, which hides the frame and the print button.
            this.SelectedPage = null;
        }
    }
}
