/*
 * Builds repeated-record print pages from a XamDataGrid found in Content, copying one page's worth
 * of grid records as images for each call. SetSource must run first. It locates the grid, switches
 * it to lazy container generation with preloaded records, binds ItemSource and stores the record
 * count. Each CreatePage call then lays the header, the record content and the footer on a canvas
 * inside a FixedPage, and CreateInnerContents adds records until the next one would overflow the
 * paper, then advances CurrentItem. CreatePrintingFixedPage later turns such a page into a print
 * page by copying its rectangles and stack panels, shifted by PaperOffset.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;

namespace Obtato.CommonApp.Print.OutputDevice.Controls
{

    /// <summary>
    /// 
    /// 通常プリント UI├用模<see cref="PrintRepeatPage"/>
    /// </summary>
    public class PrintRepeatPageEx : PrintRepeatPage
    {

        // Infragistics.Windows.DataPresenter.XamDataGrid 独自のロジックを表すためのフィールド。
        private XamDataGrid localGridContent = null;

        /// <summary>
        /// 
        /// コンストラクタ模
        /// </summary>
        public PrintRepeatPageEx()
        {
        }

        #region プロパ゙テ模

        /// <summary>
        /// 
        /// <see cref="Content"/> の模拡大模模モ模指定模<see cref="ScalingType"/> を取得模設定しま模単
        /// </summary>
        public ScalingType ScaleType
        {
            // Read by CreatePage and CreatePrintingFixedPage: only ScalingType.Invariable gives
            // the header and footer the paper scale, while the record content is scaled in every
            // mode.
            get;
            set;
        }

        /// <summary>
        /// 
        /// <see cref="PrintPage"/> 模埋め込まれた模ページの原点を取得模設定しま模単
        /// </summary>
        public Point PaperOffset
        {
            // Added to Canvas left and top, and subtracted from right and bottom, when
            // SetElementLocationToFixedPage places copied elements.
            get;
            set;
        }

        #endregion

        /// <summary>
        /// 
        /// 紙面画像を作成し返却しま模単
        /// </summary>
        /// <returns>作成模紙面画像を返却しま模単</returns>
        protected override FixedPage CreatePage()
        {
            // Raised first, before the page size is read or any header, content or footer image is
            // taken.
            RaiseOnNewPage();

            Size pageSize = GetPageSize();

            FixedPage page = new FixedPage()
            {
                Width = pageSize.Width,
                Height = pageSize.Height
            };

            PrintPage.SetCanAddAlphaLayer(page, CanAddAlphaLayer);

            Canvas rootCanvas = new Canvas();
            rootCanvas.Width = page.Width;
            rootCanvas.Height = page.Height;
            page.Children.Add(rootCanvas);

            // A missing stretch factor counts as 1, meaning no scaling on that axis. The same
            // transform instance is shared by the header, the content and the footer.
            ScaleTransform transform = new ScaleTransform(PaperStretchWidth ?? 1, PaperStretchHeight ?? 1);

            //ヘッダー。
            if (Header != null)
            {
                FrameworkElement visualHeader = PageHeaderFooterUtil.GetVisualImage(Header);

                // Outside Invariable mode the header keeps its unscaled image size, even though
                // the content is always scaled.
                if (ScaleType == ScalingType.Invariable)
                {
                    visualHeader.RenderTransform = transform;
                }

                this.SetOffset(visualHeader, Header as UIElement);

                rootCanvas.Children.Add(visualHeader);
            }

            // The header and footer space is measured here and passed to CreateInnerContents as
            // the margin that the records must leave free.
            Size visualHeaderFooterHeight = CalcHeaderHooterSize();
            FrameworkElement visualContent = this.CreateInnerContents(visualHeaderFooterHeight);

            visualContent.RenderTransform = transform;
            rootCanvas.Children.Add(visualContent);

            this.SetOffset(visualContent, Content as UIElement);

            //フッター。
            if (Footer != null)
            {
                FrameworkElement visualFooter = PageHeaderFooterUtil.GetVisualImage(Footer);

                if (ScaleType == ScalingType.Invariable)
                {
                    visualFooter.RenderTransform = transform;
                }

                this.SetOffset(visualFooter, Footer as UIElement);

                rootCanvas.Children.Add(visualFooter);
            }

            return page;
        }

        /// <summary>
        /// ヘッダーフォータ高さ模期指定スジ験模ず模単計算式模
        /// </summary>
        private Size CalcHeaderHooterSize()
        {
            Size size = new Size();

            if (this.Header != null)
            {
                // Image height plus the absolute vertical offset, so a header 40 high at offset
                // -10 counts as 50.
                size.Height = PageHeaderFooterUtil.GetVisualImage(this.Header).Height;
                Point pt = PrintDynamicPage.GetOffset(this.Header as UIElement) ?? new Point();
                size.Height += Math.Abs(pt.Y);
            }

            if (this.Footer != null)
            {
                Point pt = PrintDynamicPage.GetOffset(this.Footer as UIElement) ?? new Point();
                size.Height += PageHeaderFooterUtil.GetVisualImage(this.Footer).Height;
                size.Height += Math.Abs(pt.Y);
            }
            else
            {
                // With no footer, the header space is doubled and used in its place. For example,
                // a header 40 high at offset 10 reserves 100. With a footer, the footer's image
                // height and absolute vertical offset are added.
                size.Height *= 2;
            }

            Point addOffset = PrintDynamicPage.GetOffset(this.Content as UIElement) ?? new Point();
            // Reserves the content's horizontal offset on both sides: an offset X of 15 gives a
            // width of 30.
            size.Width = addOffset.X * 2;
            
            return size;
        }

        #region コンテンツ作成

        /// <summary>
        /// 
        /// Content の内容模再作成しコンテンツTLを作成し返却しま模単
        /// </summary>
        /// <returns>作成しIC/コンテンツTLを返却しま模単</returns>
        protected override FrameworkElement CreateInnerContents(Size headerFooterSize)
        {
            StackPanel contentBase = new StackPanel();

            XamDataGrid grid = this.localGridContent;

            // Records stack along the grid's own orientation. Vertical means records are measured
            // by height against the page height, and otherwise by width against the page width.
            contentBase.Orientation = grid.ViewSettings.Orientation;

            bool isCrossOrientation = (contentBase.Orientation == System.Windows.Controls.Orientation.Vertical);

            HeaderLabelArea header = StaticVisualUtil.FindVisualChild<HeaderLabelArea>(grid);
            double gridWidth = grid.ActualWidth;

            if (header != null)
            {
                // The field header row is placed at the start of every page, and its length below
                // counts toward the fill.
                contentBase.Children.Add(GetVisualImage(header));
            }

            int i = 0;

            double imageLength = 0;
            double headerImageLength = 0;

            // Scale and paper length are taken on the same axis as the record stacking.
            var scale = isCrossOrientation ? PaperStretchHeight ?? 1 : PaperStretchWidth ?? 1;
            var paperSize = isCrossOrientation ? GetPageSize().Height : GetPageSize().Width;

            if (header != null)
            {
                imageLength = isCrossOrientation ? header.ActualHeight : header.ActualWidth;
            }

            // On the vertical axis only the header and footer height is the margin; on the
            // horizontal axis only the doubled content offset is.
            headerImageLength = isCrossOrientation ? headerFooterSize.Height : headerFooterSize.Width;

            // Stops at RecordsPerPage, at the last record, or when a record would overflow.
            // CurrentItem is the index of this page's first record.
            for (; i < RecordsPerPage && i + CurrentItem < _recordsCount; i++)
            {
                // Scrolling the record into view and pumping the dispatcher at DataBind priority
                // lets its lazily generated presenter exist before RecordPresenter.FromRecord
                // looks it up.
                grid.BringRecordIntoView(grid.Records[this.CurrentItem + i]);
                StaticVisualUtil.DoEvents(DispatcherPriority.DataBind);

                RecordPresenter record = RecordPresenter.FromRecord(grid.Records[this.CurrentItem + i]);
                DataRecordCellArea recordArea = StaticVisualUtil.FindVisualChild<DataRecordCellArea>(record);

                FrameworkElement recordImage = GetVisualImage(recordArea);
                recordImage.Margin = new Thickness(0,0,0,0);

                imageLength += isCrossOrientation ? recordImage.Height : recordImage.Width;

                // The record that overflows is neither added nor counted in i, so it becomes the
                // first record of the next page.
                if (JudgeCanBeFilling(scale, paperSize, headerImageLength, imageLength) == false)
                {
                    break;
                }

                contentBase.Children.Add(recordImage);
            }
            
            // When not even one record fits, CurrentItem still moves on by one, so the calling
            // loop always progresses. That record is then skipped.
            this.CurrentItem += (i == 0 ? 1 : i);//無限ループ防止模

            return contentBase;
        }

        private bool JudgeCanBeFilling(double scale, double paperSize, double marginSize, double currentSize)
        {
            // The scaled content length must fit within the paper length minus the scaled margin.
            // Example: scale 0.5, paper 800, margin 100, content 1500 gives 750 <= 750, which
            // fits; content 1502 gives 751 and does not.
            return (currentSize * scale) <= (paperSize - marginSize * scale);
        }

        #endregion

        /// <summary>
        /// 印刷用模<see cref="FixedPage"/> を起動模生成しま模単
        /// </summary>
        /// <param name="orgpage">印刷用模ページパターンを起動模<see cref="FixedPage"/>模単</param>
        /// <returns>生成模印刷用模<see cref="FixedPage"/>を返却しま模単</returns>
        internal FixedPage CreatePrintingFixedPage(FixedPage orgpage)
        {
            // A null page is rejected with ArgumentException.
            if (orgpage == null) { throw new ArgumentException(); }

            FixedPage printingPage = new FixedPage();

            // Copying only happens when the first child is a Canvas; otherwise a new FixedPage
            // with no children and no size is returned.
            Canvas orgContentCnv = orgpage.Children[0] as Canvas;

            System.Windows.Shapes.Rectangle copiedRect = null;

            if (orgContentCnv != null)
            {
                printingPage = new FixedPage();

                printingPage.Width = orgpage.Width;
                printingPage.Height = orgpage.Height;

                ScaleTransform transform = new ScaleTransform(PaperStretchWidth ?? 1, PaperStretchHeight ?? 1);

                foreach (var content in orgContentCnv.Children)
                {
                    // Rectangles lying directly on the canvas are rebuilt from their size and fill
                    // alone, and take the paper scale only in Invariable mode.
                    if (content is System.Windows.Shapes.Rectangle)
                    {
                        var orgHeader = content as System.Windows.Shapes.Rectangle;

                        copiedRect = new System.Windows.Shapes.Rectangle()
                        {
                            Width = orgHeader.Width,
                            Height = orgHeader.Height,
                            Fill = orgHeader.Fill
                        };

                        if (ScaleType == ScalingType.Invariable)
                        {
                            copiedRect.RenderTransform = transform;
                        }

                        this.SetElementLocationToFixedPage(copiedRect, orgHeader);

                        printingPage.Children.Add(copiedRect);
                    }
                    else if (content is StackPanel)
                    {
                        var orgContents = content as StackPanel;

                        var copiedSp = new StackPanel();
                        copiedSp.Orientation = orgContents.Orientation;

                        foreach (var c in (content as StackPanel).Children)
                        {
                            if (c is System.Windows.Shapes.Rectangle)
                            {
                                var orgHeader = c as System.Windows.Shapes.Rectangle;

                                copiedRect = new System.Windows.Shapes.Rectangle()
                                {
                                    Width = orgHeader.Width,
                                    Height = orgHeader.Height,
                                    Fill = orgHeader.Fill,
                                };

                                copiedSp.Children.Add(copiedRect);
                            }
                        }

                        copiedSp.RenderTransform = transform;
                        

                        this.SetElementLocationToFixedPage(copiedSp, orgContents);

                        printingPage.Children.Add(copiedSp);
                    }
                }
            }

            return printingPage;
        }

        private void SetElementLocationToFixedPage(UIElement toElement, UIElement fromElement)
        {
            // Left wins over Right, and Top wins over Bottom. With an offset X of 5, left 20
            // becomes 25 and right 20 becomes 15, so both move the element the same way.
            if (!double.IsNaN(Canvas.GetLeft(fromElement)))
            {
                FixedPage.SetLeft(toElement, Canvas.GetLeft(fromElement) + PaperOffset.X);
            }
            else if (!double.IsNaN(Canvas.GetRight(fromElement)))
            {
                FixedPage.SetRight(toElement, Canvas.GetRight(fromElement) - PaperOffset.X);
            }

            if (!double.IsNaN(Canvas.GetTop(fromElement)))
            {
                FixedPage.SetTop(toElement, Canvas.GetTop(fromElement) + PaperOffset.Y);
            }
            else if (!double.IsNaN(Canvas.GetBottom(fromElement)))
            {
                FixedPage.SetBottom(toElement, Canvas.GetBottom(fromElement) - PaperOffset.Y);
            }
        }

	    /// <summary>
	    /// 
        /// <see cref="Content"/> 模<see cref="XamDataGrid"/> を検索模.
	    /// </summary>
	    private XamDataGrid FindXamDataGrid()
        {
		    XamDataGrid gridContent = null;

		    // Searches three places in turn: Content itself, the Content of a UserControl held in
		    // Content, and the visual tree under that inner content. Returns null when none of
		    // them holds a grid.
		    gridContent = this.Content as XamDataGrid;
		    if (gridContent == null)
		    {
			    UserControl tmpHostingUc = this.Content as UserControl;
			    if (tmpHostingUc != null)
			    {
				    gridContent = tmpHostingUc.Content as XamDataGrid;
				    if (gridContent == null)
				    {
					    UIElement tmpContentUIElement = tmpHostingUc.Content as UIElement;
					    if (tmpContentUIElement != null)
					    {
						    gridContent = StaticVisualUtil.FindVisualChild<XamDataGrid>(tmpContentUIElement);
					    }
				    }
			    }
		    }
		    return gridContent;
	    }
        
        /// <summary>
        /// 
        /// プリント UI 模處如智模設定しま模単
        /// </summary>
        protected override void SetSource()
        {
            this.localGridContent = FindXamDataGrid();

            if (localGridContent != null)
            {
                // Because containers are generated lazily, CreateInnerContents must bring each
                // record into view before it can take that record's image.
                localGridContent.RecordContainerGenerationMode = Infragistics.Windows.Controls.ItemContainerGenerationMode.LazyLoad;
                localGridContent.CellContainerGenerationMode = CellContainerGenerationMode.LazyLoad;

                localGridContent.RecordLoadMode = RecordLoadMode.PreloadRecords;

                // When ItemSource is not enumerable, the grid's existing DataSource stays as it
                // was.
                if (ItemSource is IEnumerable)
                {
                    localGridContent.DataSource = ItemSource as IEnumerable;
                }

                // Layout and a DataBind-priority dispatcher pass run before Records.Count is read,
                // so the count reflects the bound, preloaded records.
                localGridContent.UpdateLayout();
                StaticVisualUtil.DoEvents(DispatcherPriority.DataBind);

                // This count is the upper bound of the record loop in CreateInnerContents.
                this._recordsCount = localGridContent.Records.Count;
            }
        }
    }
}
