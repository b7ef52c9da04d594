/*
 * Splits the rows of a XamDataGrid across WPF FixedPages. SetSource finds the grid through the
 * base class, binds ItemSource to it and stores the row count. CreatePage stacks an image of the
 * grid's header and then an image of each row, starting at CurrentItem. It stops when
 * JudgeCanBeFilling reports that the next row would overflow the paper once the header, footer and
 * margins are taken off, and it moves CurrentItem forward for the next page.
 * GetDisplayableRecordCount runs the same fit test on the configured sizes, so callers can learn
 * the rows per page in advance. Vertical grids are measured by height and all others by width.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Infragistics.Windows.DataPresenter;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm
{
    /// <summary>
    /// Grid-backed repeat page whose layout sizes are set by its owning page before any pages are
    /// built.
    /// </summary>
    public class KyuyoPrintRepeatPageEx : PrintRepeatPageEx
    {
        /// <summary>
        /// Grid that the records are read from. SetSource assigns it, or GetDisplayableRecordCount
        /// looks it up on first use. IsVertical and every size helper read it without a null check,
        /// so it must be set before they run.
        /// </summary>
        private XamDataGrid localGridContent;

        public KyuyoPrintRepeatPageEx()
        {
            // Defaults to true, so CreateFixedPages hands the work to the base class unless a
            // caller clears this flag.
            DoGenerateMultiplePage = true;
        }

        public bool DoGenerateMultiplePage { get; set; }

        /// <summary>
        /// HeaderSize and FooterSize are used only by CalcHeaderHooterSize(false). UpperLeftMargin
        /// and LowerRightMargin are both taken off the usable paper length in JudgeCanBeFilling.
        /// </summary>
        public double HeaderSize { get; set; }
        public double UpperLeftMargin { get; set; }

        public double FooterSize { get; set; }
        public double LowerRightMargin { get; set; }

        /// <summary>
        /// GridHeaderSize plus RecordSize times the row count gives the configured grid length.
        /// GetDisplayableRecordCount and CreateInnerContents both use this value.
        /// </summary>
        public double GridHeaderSize { get; set; }
        public double RecordSize { get; set; }
        public double RecordMarginLeft { get; set; }

        protected override FrameworkElement GetVisualImage(FrameworkElement element)
        {
            // Widens the rectangle by RecordMarginLeft, and Stretch.Fill spreads the captured
            // element across that extra width. With ActualWidth 300 and RecordMarginLeft 1, the
            // image is 301 wide.
            return new Rectangle()
            {
                Width = element.ActualWidth + RecordMarginLeft,
                Height = element.ActualHeight,
                Fill = new VisualBrush(element)
                {
                    Stretch = Stretch.Fill,
                    AlignmentX = AlignmentX.Left,
                    AlignmentY = AlignmentY.Top
                },
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left
            };
        }

        public override IEnumerable<FixedPage> CreateFixedPages() {
            if (DoGenerateMultiplePage) {
                return base.CreateFixedPages();
            }
            // Locking PrintPage.WorkingTicket keeps this single-page build from overlapping other
            // code that locks the same object.
            lock (PrintPage.WorkingTicket) {
                List<FixedPage> fps = new List<FixedPage>();
                PrintPage.CurrentPage = this;
                if (Content != null) {
                    SetSource();
                    // Restarts at the first record. In this mode only one page is created, so rows
                    // that do not fit on it are not output.
                    this.CurrentItem = 0;
                    // Records how far the document's running page number is ahead of this page's
                    // own PageNo.
                    PageNoOffset = OutputDocument.CurrentDocument.CurrentPageNo - PageNo;
                    this.InvokePreDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                    fps.Add(CreatePage());
                    this.InvokePostDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                }
                return fps;
            }
        }

        protected override FixedPage CreatePage()
        {
            this.RaiseOnNewPage();
            Size size = GetPageSize();
            FixedPage page = new FixedPage()
            {
                Width = size.Width,
                Height = size.Height
            };
            PrintPage.SetCanAddAlphaLayer(page, this.CanAddAlphaLayer);
            Canvas canvas = new Canvas()
            {
                Width = page.Width,
                Height = page.Height
            };
            page.Children.Add(canvas);

            // The content is always scaled by this transform. The header and footer are scaled
            // only under ScalingType.RepeatImage, which JudgeCanBeFilling mirrors through
            // hfScaleRatio.
            ScaleTransform scaleTransform =
                new ScaleTransform(PaperStretchWidth ?? 1, PaperStretchHeight ?? 1);

            if (this.Header != null)
            {
                var visual = this.Header.GetVisualImage();
                if (ScaleType == ScalingType.RepeatImage) { visual.RenderTransform = scaleTransform; }
                SetOffset(visual, this.Header as UIElement);
                canvas.Children.Add(visual);
            }

            // Measures the header and footer from their rendered images here.
            // GetDisplayableRecordCount uses the configured sizes instead.
            Size headerFooterSize = CalcHeaderHooterSize(true);
            var contentVisual = this.CreateInnerContents(headerFooterSize);
            contentVisual.RenderTransform = scaleTransform;

            canvas.Children.Add(contentVisual);

            this.SetOffset(contentVisual, this.Content as UIElement);

            if (this.Footer != null)
            {
                var visual = this.Footer.GetVisualImage();
                if (ScaleType == ScalingType.RepeatImage) { visual.RenderTransform = scaleTransform; }
                SetOffset(visual, this.Footer as UIElement);
                canvas.Children.Add(visual);
            }

            return page;
        }


        /// <summary>
        /// Height is the header and footer heights plus the absolute value of each one's Y offset.
        /// Width is twice the content's X offset. For example, a header 100 high at offset Y -20
        /// with no footer gives a height of 120.
        /// </summary>
        private Size CalcHeaderHooterSize(bool isByVisulal)
        {
            Size hfSize = new Size();
            if (this.Header != null)
            {
                double height = isByVisulal ? this.Header.GetVisualImage().Height : HeaderSize;
                hfSize.Height = height;
                Point offset = GetOffset(this.Header as UIElement) ?? new Point();
                hfSize.Height += Math.Abs(offset.Y);
            }
            if (this.Footer != null)
            {
                double height = isByVisulal ? this.Footer.GetVisualImage().Height : FooterSize;
                hfSize.Height += height;
                Point offset = GetOffset(this.Footer as UIElement) ?? new Point();
                hfSize.Height += Math.Abs(offset.Y);
            }

            Point contentOffset = GetOffset(this.Content as UIElement) ?? new Point();
            hfSize.Width = contentOffset.X * 2;

            return hfSize;
        }


        /// <summary>
        /// Any orientation other than Vertical counts as horizontal, and then every length below is
        /// measured as a width.
        /// </summary>
        protected bool IsVertical()
        {
            var gd = localGridContent;
            return gd.ViewSettings.Orientation == System.Windows.Controls.Orientation.Vertical;
        }

        protected double GetHeaderFooterSize(Size headerFooterSize)
        {
            if (IsVertical() == false)
            {
                return headerFooterSize.Width;
            }
            else
            {
                return headerFooterSize.Height;
            }
        }

        protected double GetGridHeaderSize()
        {
            HeaderLabelArea headerLabelArea = localGridContent.FindVisualChild<HeaderLabelArea>();
            if (headerLabelArea == null)
            {
                return 0;
            }
            if (IsVertical() == false)
            {
                return headerLabelArea.ActualWidth;
            }
            else
            {
                return headerLabelArea.ActualHeight;
            }
        }

        protected double GetScale()
        {
            if (IsVertical() == false)
            {
                return PaperStretchWidth ?? 1;
            }
            else
            {
                return PaperStretchHeight ?? 1;
            }
        }

        protected double GetPaperSize()
        {
            if (IsVertical() == false)
            {
                return GetPageSize().Width;
            }
            else
            {
                return GetPageSize().Height;
            }
        }


        /// <summary>
        /// Returns 0 when the grid has no records. Otherwise it measures the image of the first
        /// record's cell area, including the RecordMarginLeft widening.
        /// </summary>
        protected double GetOneRecordSize()
        {
            if (localGridContent.Records.Count == 0)
            {
                return 0;
            }
            DataRecordCellArea dataRecordCellArea = RecordPresenter.FromRecord(localGridContent.Records[0]).FindVisualChild<DataRecordCellArea>();
            var record = this.GetVisualImage(dataRecordCellArea);
            record.Margin = new Thickness(0, 0, 0, 0);

            if (IsVertical() == false)
            {
                return record.Width;
            }
            else
            {
                return record.Height;
            }
        }

        public int GetDisplayableRecordCount() {
            if (localGridContent == null)
            {
                localGridContent = FindXamDataGrid();
            }
            int count = 0;
            // Uses the configured GridHeaderSize and RecordSize with HeaderSize and FooterSize,
            // not measured visuals, so the result is available before any page is laid out. A
            // RecordSize of 0 or less never overflows, so it returns 0 at once.
            if (this.RecordSize <= 0) return 0;
            // Counts upward until a row count no longer fits, then returns the previous count. For
            // example, with scale 1, paper 1000, header and footer 150 and margins 0 + 50, the
            // available length is 800. With GridHeaderSize 30 and RecordSize 20, 38 rows give 790,
            // which fits, and 39 rows give 810, which does not, so the result is 38.
            do
            {
                count++;
            } while (this.JudgeCanBeFilling(this.GetScale(), this.GetPaperSize(), this.GetHeaderFooterSize(this.CalcHeaderHooterSize(false)), this.GridHeaderSize + this.RecordSize * count));

            return count - 1;
        }

        protected override FrameworkElement CreateInnerContents(Size headerFooterSize)
        {
            // The panel takes the grid's orientation so that the header and row images stack along
            // the same axis the fit test measures.
            StackPanel panel = new StackPanel();
            XamDataGrid gd = localGridContent;
            panel.Orientation = gd.ViewSettings.Orientation;
            HeaderLabelArea headerLabelArea = gd.FindVisualChild<HeaderLabelArea>();
            if (headerLabelArea != null)
            {
                panel.Children.Add(this.GetVisualImage((headerLabelArea as FrameworkElement)));
            }

            int i = 0;
            double currentSize = 0;
            if (headerLabelArea != null)
            {
                // The running length starts at the header label area's size, so the header counts
                // against the page.
                currentSize = IsVertical() ? headerLabelArea.ActualHeight : headerLabelArea.ActualWidth;
            }

            if (this.IsVertical())
            {
                // Resizes the grid along its orientation to the configured length of all
                // _recordsCount rows, as set by SetSource.
                gd.Height = GridHeaderSize + RecordSize * _recordsCount;
            }
            else
            {
                gd.Width = GridHeaderSize + RecordSize * _recordsCount;
            }

            for (i = 0; i + this.CurrentItem < _recordsCount; i++)
            {
                // Brings the row into view and then pumps the dispatcher at DataBind priority, so
                // the row's RecordPresenter and cell area exist before FindVisualChild looks for
                // them.
                gd.BringRecordIntoView(gd.Records[this.CurrentItem + i]);
                StaticVisualUtil.DoEvents(System.Windows.Threading.DispatcherPriority.DataBind);
                DataRecordCellArea dataRecordCellArea = RecordPresenter.FromRecord(gd.Records[this.CurrentItem + i]).FindVisualChild<DataRecordCellArea>();
                if (IsVertical() && headerLabelArea != null)
                {
                    // In vertical layout, each row's cell area is set to the header's width so the
                    // row images line up with the header image.
                    dataRecordCellArea.Width = headerLabelArea.ActualWidth;
                    dataRecordCellArea.UpdateLayout();
                }
                var record = this.GetVisualImage(dataRecordCellArea);
                record.Margin = new Thickness(0, 0, 0, 0);

                currentSize += IsVertical() ? record.Height : record.Width;

                // The row whose image would overflow is not added, and the loop stops. Its index
                // becomes the next page's CurrentItem.
                if (this.JudgeCanBeFilling(this.GetScale(), this.GetPaperSize(), this.GetHeaderFooterSize(headerFooterSize), currentSize) == false)
                {
                    break;
                }
                panel.Children.Add(record);

            }
            // Advances by the number of rows placed, or by 1 when none fit, so each call moves
            // forward and repeated page creation ends.
            this.CurrentItem = this.CurrentItem + (i == 0 ? 1 : i); ;
            return panel;
        }
        /// <summary>
        /// 新しい要素がスペースに収まるかどうかを計算し、判定値を返します。収められる場合はTrue。 
        /// </summary>
        private bool JudgeCanBeFilling(double scale, double paperSize, double hfSize, double currentSize)
        {

            // Only the header and footer length follows ScaleType, while the margins are never
            // scaled. For example, with scale 0.8, paper 1000, header and footer 150, RepeatImage
            // and margins of 50, the available length is 1000 - (120 + 50) = 830. A current size
            // of 1000 scales to 800 and fits.
            double nextSize = currentSize * scale;
            double hfScaleRatio = this.ScaleType == ScalingType.RepeatImage ? scale : 1;
            double availableSize = paperSize - ((hfSize * hfScaleRatio) + (UpperLeftMargin + LowerRightMargin));

            return nextSize <= availableSize;
        }

        private XamDataGrid FindXamDataGrid()
        {
            // Calls the base class's non-public instance method of the same name by reflection.
            // The `as` cast yields null when the result is not a XamDataGrid.
            return typeof(PrintRepeatPageEx)
                .GetMethod("FindXamDataGrid",
                            System.Reflection.BindingFlags.NonPublic
                            | System.Reflection.BindingFlags.Instance)
                .Invoke(this, null) as XamDataGrid;
        }

        protected override void SetSource()
        {
            localGridContent = this.FindXamDataGrid();
            if (localGridContent != null)
            {
                // Virtualizes record and cell containers, which is why CreateInnerContents brings
                // each row into view before reading its visuals. Records are preloaded so that
                // Records.Count covers the whole source.
                localGridContent.RecordContainerGenerationMode = Infragistics.Windows.Controls.ItemContainerGenerationMode.Virtualize;
                localGridContent.CellContainerGenerationMode = Infragistics.Windows.DataPresenter.CellContainerGenerationMode.Virtualize;
                localGridContent.RecordLoadMode = Infragistics.Windows.DataPresenter.RecordLoadMode.PreloadRecords;
             
                // ItemSource is bound only when it is enumerable. Otherwise the grid keeps its
                // existing DataSource.
                if (this.ItemSource is System.Collections.IEnumerable)
                {
                    localGridContent.DataSource = this.ItemSource as System.Collections.IEnumerable;
                }

                // Updates the layout and pumps the dispatcher so the grid builds its Records
                // collection from the new source before it is counted.
                localGridContent.UpdateLayout();
                StaticVisualUtil.DoEvents(System.Windows.Threading.DispatcherPriority.DataBind);
                _recordsCount = localGridContent.Records.Count;
            }
        }
    }
}
