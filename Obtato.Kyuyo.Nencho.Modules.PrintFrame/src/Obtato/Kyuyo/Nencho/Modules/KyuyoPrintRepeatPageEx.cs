/*
 * Lays out the records of a vertical or horizontal XamDataGrid onto fixed pages, with the header
 * and footer repeated on each page. When DoGenerateMultiplePage is true, page creation is left to
 * the base class. Otherwise a single page is built. SetSource binds the grid and counts its
 * records. CreatePage places the header, the content and the footer on a canvas.
 * CreateInnerContents brings each record from CurrentItem into view, takes an image of its cell
 * area and stacks it until JudgeCanBeFilling reports that the page is full, then moves CurrentItem
 * forward. GetDisplayableRecordCount works out the page capacity from the size properties instead
 * of measured visuals. IsVertical and the size helpers need localGridContent to be set first,
 * either by SetSource or by GetDisplayableRecordCount.
 */
using Infragistics.Windows.DataPresenter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using Obtato.CommonApp.Print;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace Obtato.Kyuyo.Nencho.Modules
{
    /// <summary>
    /// 給与：データ明細書リストの出力用
    /// Print contents with repeat header footer.
    /// only support vertial layout XamDataGrid
    /// </summary>
    public class KyuyoPrintRepeatPageEx : PrintRepeatPageEx
    {
        /// <summary>
        /// Filled by SetSource or lazily by GetDisplayableRecordCount. IsVertical reads it without
        /// a null check.
        /// </summary>
        private XamDataGrid localGridContent;

        public KyuyoPrintRepeatPageEx()
        {
            // Defaults to true, so CreateFixedPages hands work to the base class unless a caller
            // sets this to false.
            this.DoGenerateMultiplePage = true;
        }

        /// <summary>
        /// whether generate multiply page(automatique continue to page)
        /// </summary>
        public bool DoGenerateMultiplePage { get; set; }
        
        /// <summary>
        /// ヘーダーの幅
        /// The width of the header
        /// </summary>
        public double HeaderSize { get; set; }
        
        /// <summary>
        /// 電話番号入力あり：上左マージン
        /// Input phone number：Upper left margin
        /// </summary>
        public double UpperLeftMargin { get; set; }

        /// <summary>
        /// フッターの幅
        /// The width of the footer
        /// </summary>
        public double FooterSize { get; set; }

        /// <summary>
        /// 電話番号入力あり：右下マージン
        /// Input phone number：Lower right margin
        /// </summary>
        public double LowerRightMargin { get; set; }

        /// <summary>
        /// GRIDヘッダーの幅
        /// </summary>
        public double GridHeaderSize { get; set; }

        /// <summary>
        /// 一行の長さ
        /// </summary>
        public double RecordSize { get; set; }

        /// <summary>
        /// 見えないレコードが並ぶために追加していたマージン
        /// </summary>
        public double RecordMarginLeft { get; set; }

        /// <summary>
        /// Returns a rectangle painted with a VisualBrush of the element instead of the element
        /// itself. The image is pinned to the top left, and its width grows by RecordMarginLeft.
        /// For example, an element 300 wide with a margin of 12 gives a rectangle 312 wide.
        /// </summary>
        protected override FrameworkElement GetVisualImage(FrameworkElement element)
        {
            return new Rectangle()
            {
                // 複数ページ＋横向き＋用紙幅を超える項目が該当(見えないレコードの1レコード目を表示するために、Widthにマージンを足している)
                Width = element.ActualWidth + RecordMarginLeft,
                Height = element.ActualHeight,
                Fill = new VisualBrush(element)
                {
                    Stretch = Stretch.Fill, AlignmentX = AlignmentX.Left, AlignmentY = AlignmentY.Top
                },
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left,
            };
        }

        /// <summary>
        /// add xamGrid header footer logic
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<FixedPage> CreateFixedPages()
        {
            //create content
            if (DoGenerateMultiplePage) return base.CreateFixedPages();

            // Page creation is serialized on the shared working ticket, so two page builds cannot
            // change PrintPage.CurrentPage or CurrentItem at the same time.
            lock (PrintPage.WorkingTicket)
            {
                var pages = new List<FixedPage>();

                PrintPage.CurrentPage = this;
                if (Content != null)
                {
                    SetSource();

                    CurrentItem = 0; // start current item

                    // Records how far the document's running page number is ahead of this page's
                    // own number.
                    PageNoOffset = OutputDocument.CurrentDocument.CurrentPageNo - PageNo;

                    InvokePreDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);

                    // CreatePage is called only once in this mode. Records beyond what fits on the
                    // first page are not placed on any page.
                    pages.Add(CreatePage());

                    InvokePostDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                }
                return pages.ToArray();
            }
        }

        protected override FixedPage CreatePage()
        {
            RaiseOnNewPage();

            var page = GetPageSize();
            var fixedpage = new FixedPage
            {
                Width = page.Width,
                Height = page.Height,
            };

            PrintPage.SetCanAddAlphaLayer(fixedpage, CanAddAlphaLayer);

            var canvas = new Canvas {Width = fixedpage.Width, Height = fixedpage.Height};

            fixedpage.Children.Add(canvas);

            // Missing stretch factors default to 1, which means no scaling.
            var transform = new ScaleTransform(PaperStretchWidth ?? 1d, PaperStretchHeight ?? 1d);

            if (Header != null)
            {
                var header = PageHeaderFooterUtil.GetVisualImage(Header);
                // The header is scaled only for FormShape scaling, but the content below is always
                // scaled. JudgeCanBeFilling follows the same rule.
                if (ScaleType == ScalingType.FormShape) header.RenderTransform = transform;

                SetOffset(header, Header as UIElement);
                canvas.Children.Add(header);
            }

            // Uses the measured header and footer image heights, not the HeaderSize and FooterSize
            // properties.
            var headerFooterSize = CalcHeaderHooterSize(true);
            var content = CreateInnerContents(headerFooterSize);
            content.RenderTransform = transform;
            canvas.Children.Add(content);
            SetOffset(content, Content as UIElement);

            if (Footer != null)
            {
                var footer = PageHeaderFooterUtil.GetVisualImage(Footer);
                if (ScaleType == ScalingType.FormShape) footer.RenderTransform = transform;

                SetOffset(footer, Footer as UIElement);
                canvas.Children.Add(footer);
            }

            return fixedpage;
        }

        /// <summary>
        /// ヘッダーまたはフッターのサイズを計算する
        /// </summary>
        /// <param name="isByVisulal">True：PrintPageの高さを基準とする。False：Propatyの設定を基準とする</param>
        /// <returns></returns>
        private Size CalcHeaderHooterSize(bool isByVisulal)
        {
            // Height is the header height plus the absolute value of its Y offset, plus the same
            // sum for the footer. Width is twice the content's X offset, one margin for each side.
            // Example: header 50 with offset Y 10, footer 30 with offset Y -5, content offset X 20
            // gives Height 95 and Width 40.
            var size = new Size();
            if (Header != null)
            {
                double headerSize = isByVisulal
                    ? PageHeaderFooterUtil.GetVisualImage(Header).Height
                    : HeaderSize;
                size.Height = headerSize;
                // ヘッドヘッダは上下左右内部マージンがある。
                var offset = GetOffset(Header as UIElement) ?? new Point();
                size.Height += Math.Abs(offset.Y);
            }

            if (Footer != null)
            {
                double footerSize = isByVisulal
                    ? PageHeaderFooterUtil.GetVisualImage(Footer).Height
                    : FooterSize;
                size.Height += footerSize;
                var offset = GetOffset(Footer as UIElement) ?? new Point();
                size.Height += Math.Abs(offset.Y);
            }

            // ボディは左右内部マージンがある
            var pointer = GetOffset(Content as UIElement) ?? new Point();
            size.Width = pointer.X*2;

            return size;
        }

        /// <summary>
        /// データグリットの向き
        /// </summary>
        /// <returns></returns>
        protected bool IsVertical()
        {
            return localGridContent.ViewSettings.Orientation == Orientation.Vertical;
        }

        /// <summary>
        /// ヘッダーまたはフッターのSize
        /// </summary>
        /// <param name="headerFooterSize">ヘッダーまたはフッターの合計Size</param>
        /// <returns></returns>
        protected double GetHeaderFooterSize(Size headerFooterSize)
        {
            // A horizontal grid flows across the page, so its width is what counts. A vertical
            // grid uses height.
            if (!IsVertical())
            {
                return headerFooterSize.Width;
            }
            return headerFooterSize.Height;
        }

        /// <summary>
        /// データグリッドのヘッダーサイズを取得
        /// </summary>
        /// <returns></returns>
        protected double GetGridHeaderSize()
        {
            // Returns 0 when the grid has no header label area.
            var list = StaticVisualUtil.FindVisualChild<HeaderLabelArea>(localGridContent);
            if (list == null)
            {
                return 0;
            }
            if (!IsVertical())
            {
                return list.ActualWidth;
            }
            return list.ActualHeight;
        }

        /// <summary>
        /// 用紙調整倍率を取得
        /// </summary>
        /// <returns></returns>
        protected double GetScale()
        {
            if (!IsVertical())
            {
                return PaperStretchWidth ?? 1;
            }
            return PaperStretchHeight ?? 1;
        }

        /// <summary>
        /// 用紙の長さを取得する
        /// </summary>
        /// <returns></returns>
        protected double GetPaperSize()
        {
            if (!IsVertical())
            {
                return this.GetPageSize().Width;
            }
            return GetPageSize().Height;
        }

        /// <summary>
        /// 一行の長さを計算する
        /// </summary>
        /// <returns></returns>
        protected double GetOneRecordSize()
        {
            // Returns 0 for an empty grid, because there is no first record to measure.
            if (localGridContent.Records.Count == 0)
            {
                return 0;
            }

            var record = RecordPresenter.FromRecord(localGridContent.Records[0]);
            var c = StaticVisualUtil.FindVisualChild<DataRecordCellArea>(record);

            // The size comes from the image, so in horizontal layout the width includes
            // RecordMarginLeft.
            var rect = GetVisualImage(c);

            rect.Margin = new Thickness(0, 0, 0, 0);
            if (!IsVertical())
            {
                return rect.Width;
            }
            return rect.Height;
        }

        /// <summary>
        /// 印刷可能な最大レコード数
        /// </summary>
        /// <returns></returns>
        public int GetDisplayableRecordCount()
        {
            // Finds the grid here because this method can be called before SetSource.
            localGridContent = localGridContent ?? FindXamDataGrid();
            int count = 0;
            // Counts up until one more record would overflow, then returns the last count that
            // fit. For example, a 100 grid header, records of 20 and 500 usable space gives fits
            // up to 20 records, fails at 21 and returns 20. If even one record does not fit, it
            // returns 0. A RecordSize of 0 or less never overflows, so it returns 0 at once.
            if (RecordSize <= 0) return 0;
            do
            {
                count++;
            } while (JudgeCanBeFilling(GetScale(), GetPaperSize(), GetHeaderFooterSize(CalcHeaderHooterSize(false)),
                GridHeaderSize + RecordSize*count));

            return count - 1;
        }

        /// <summary>
        /// change to vertical flow yoko layout
        /// </summary>
        /// <param name="headerFooterSize"></param>
        /// <returns></returns>
        protected override FrameworkElement CreateInnerContents(Size headerFooterSize)
        {
            var stackPanel = new StackPanel();
            var grid = localGridContent;
            // The stack direction follows the grid's own orientation, so the record images are
            // laid out the same way as in the grid.
            stackPanel.Orientation =
                grid.ViewSettings.Orientation==Orientation.Vertical? System.Windows.Controls.Orientation.Vertical : System.Windows.Controls.Orientation.Horizontal;

            var header = StaticVisualUtil.FindVisualChild<HeaderLabelArea>(grid);
            if (header != null)
            {
                stackPanel.Children.Add(GetVisualImage(header));
            }

            var i = 0;
            var size = 0.0;
            if (header != null)
            {
                // Measuring starts from the grid header's extent, so the header counts toward the
                // space used on the page.
                size = IsVertical() ? header.ActualHeight : header.ActualWidth;
            }

            // 見えないレコードが並ぶので設定
            if (IsVertical())
            {
                // Example: GridHeaderSize 30, RecordSize 20 and 10 records give a grid 230 high.
                grid.Height = GridHeaderSize + RecordSize * _recordsCount;
            }
            else
            {
                grid.Width = GridHeaderSize + RecordSize * _recordsCount;
            }

            // Starts from CurrentItem, so each call continues where the previous page stopped.
            for (i = 0; (i + CurrentItem) < _recordsCount; i++)
            {
                grid.BringRecordIntoView(grid.Records[CurrentItem+i]);
                
                // Lets data-binding work run after BringRecordIntoView, so that the record
                // presenter exists before FromRecord looks it up.
                StaticVisualUtil.DoEvents(DispatcherPriority.DataBind);

                var record = RecordPresenter.FromRecord(grid.Records[CurrentItem+i]);
                var c = StaticVisualUtil.FindVisualChild<DataRecordCellArea>(record);
                if (IsVertical())
                {
                    // Each row is widened to the header width so its cells line up with the header
                    // image, when a header exists.
                    if (header != null)
                    {
                        c.Width = header.ActualWidth;
                        c.UpdateLayout();
                    }
                }
                var rect = GetVisualImage(c);
                
                rect.Margin = new Thickness(0, 0, 0, 0);
                if (IsVertical())
                {
                    size += rect.Height;
                }
                else
                {
                    size += rect.Width;
                }

                // The size check runs after the record's extent is added. A record that would
                // overflow is dropped from this page and is left for the next one.
                if (!JudgeCanBeFilling(GetScale(), GetPaperSize(), GetHeaderFooterSize(headerFooterSize), size))
                {
                    break;
                }
                stackPanel.Children.Add(rect);
            }
            // Moves CurrentItem forward by the number of records placed. Example: starting at 0,
            // if 12 records fit and the 13th overflows, i is 12 and CurrentItem becomes 12. When
            // none fit, the step is still 1, so the loop across pages always moves on, but that
            // record is skipped.
            CurrentItem += (i != 0 ? i : 1);

            return stackPanel;
        }

        /// <summary>
        /// ページ内に印刷可能かを判定
        /// </summary>
        /// <param name="scale"></param>
        /// <param name="paperSize"></param>
        /// <param name="hfSize"></param>
        /// <param name="currentSize"></param>
        /// <returns></returns>
        private bool JudgeCanBeFilling(double scale, double paperSize, double hfSize, double currentSize)
        {
            // The content is always scaled. The header and footer are scaled only for FormShape.
            // The margins are never scaled. Example: with scale 0.8, paper 1000, header and footer
            // 100, margins 20 and 20, and FormShape, the space is 1000 - (80 + 40) = 880, and
            // content of 1000 scales to 800, which fits. Without FormShape the space would be 860.
            var contentSize = currentSize*scale;

            // ヘッダー・フッターは縮小しないので補正
            var innerScale = ScaleType == ScalingType.FormShape ? scale : 1;
            // ヘッダー・フッターの縦は縮小しないので、補正する
            var paperContentSize = paperSize - ((hfSize*innerScale) + (UpperLeftMargin + LowerRightMargin));

            return contentSize <= paperContentSize;
        }

        // Reflectionを使用するので、工夫してソースコードを変更する。
        private XamDataGrid FindXamDataGrid()
        {
            // Calls the base class's non-public instance method by name, so this string must match
            // that method's name. A result that is not a XamDataGrid becomes null.
            return typeof(PrintRepeatPageEx).GetMethod("FindXamDataGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null) as XamDataGrid;
        }

        /// <summary>
        /// setting xamDataGrid property
        /// </summary>
        protected override void SetSource()
        {
            localGridContent = FindXamDataGrid();
            if (localGridContent != null)
            {
                // Containers are virtualized while all records are preloaded, so Records.Count is
                // complete but each row's visual must be brought into view before it is captured.
                localGridContent.RecordContainerGenerationMode = Infragistics.Windows.Controls.ItemContainerGenerationMode.Virtualize;
                localGridContent.CellContainerGenerationMode = CellContainerGenerationMode.Virtualize;
                localGridContent.RecordLoadMode = RecordLoadMode.PreloadRecords;

                // update container & items
                if (this.ItemSource is IEnumerable)
                {
                    // The data source is replaced only when ItemSource is an IEnumerable.
                    // Otherwise the grid keeps its current data.
                    localGridContent.DataSource = this.ItemSource as IEnumerable;
                }
                // Layout and data binding are flushed before the records are counted, so the count
                // reflects the new source.
                localGridContent.UpdateLayout();
                StaticVisualUtil.DoEvents(DispatcherPriority.DataBind);
                _recordsCount = localGridContent.Records.Count;
            }
        }
    }
}
