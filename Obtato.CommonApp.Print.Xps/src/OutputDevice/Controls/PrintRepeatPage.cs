/*
 * Paginates the records of a XamDataGrid held as Content into FixedPages, RecordsPerPage rows per
 * page. CreateFixedPages is a lazy iterator: under the shared WorkingTicket lock it binds the
 * data, counts the records, and wraps each CreatePage call in the draw hooks. CreatePage sizes a
 * FixedPage, lays a Canvas over it and adds snapshots of the header, the record block and the
 * footer, each placed by the inherited SetOffset. CreateInnerContents scrolls each record into
 * view so the grid generates it, snapshots its cell area and advances CurrentItem by the rows
 * drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;


namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    public class PrintRepeatPage : PrintDynamicPage
    {
        /// <summary>
        /// Raised at the start of each CreatePage with the document's page number, the index of the
        /// page's first record, and this page.
        /// </summary>
        private Action<int, int, PrintDynamicPage> _newHandleWork;
        public event Action<int, int, PrintDynamicPage> OnNewPage
        {
            add
            {
                _newHandleWork += value;
            }
            remove
            {
                _newHandleWork -= value;
            }
        }

        /// <summary>
        /// Top-level record count set by SetSource. If Content is not a XamDataGrid it keeps its
        /// previous value, which starts at zero, so no pages come out.
        /// </summary>
        protected int _recordsCount;

        /// <summary>
        /// Index of the first record not yet drawn; reset to 0 on each enumeration.
        /// </summary>
        protected int CurrentItem { get; set; }

        public int RecordsPerPage { get; set; }

        public PrintRepeatPage()
        {
        }


        public override IEnumerable<FixedPage> CreateFixedPages()
        {
            // Nothing runs until the result is enumerated. The lock is then held across every
            // yield until enumeration ends or the enumerator is disposed.
            lock (PrintPage.WorkingTicket)
            {
                PrintPage.CurrentPage = this;
                if (Content != null)
                {
                    SetSource();
                    CurrentItem = 0;
                    // OutputDocument.CurrentDocument must be set before enumerating, because it is
                    // read here and again for every page.
                    this.PageNoOffset = OutputDocument.CurrentDocument.CurrentPageNo - this.PageNo;
                    // Each CreatePage advances CurrentItem by the records it drew; with
                    // RecordsPerPage at zero or below it would never advance, so no pages are made then.
                    while (CurrentItem < _recordsCount && RecordsPerPage > 0)
                    {
                        InvokePreDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                        yield return CreatePage();
                        InvokePostDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                    }
                }
            }
        }

        protected override void SetSource()
        {
            var grid = Content as XamDataGrid;
            if (grid != null)
            {
                // Containers are generated lazily, so a record has a presenter only while it is in
                // view; this is why CreateInnerContents brings each record into view.
                grid.RecordContainerGenerationMode = ItemContainerGenerationMode.LazyLoad;
                grid.CellContainerGenerationMode = CellContainerGenerationMode.LazyLoad;
                grid.RecordLoadMode = RecordLoadMode.PreloadRecords;
                // A non-enumerable ItemSource leaves the grid's existing DataSource in place.
                if (ItemSource is System.Collections.IEnumerable)
                {
                    grid.DataSource = ItemSource as System.Collections.IEnumerable;
                }
                // Layout plus a dispatcher pass at DataBind priority lets the grid build its
                // records before they are counted.
                grid.UpdateLayout();
                StaticVisualUtil.DoEvents(DispatcherPriority.DataBind);

                _recordsCount = grid.Records.Count;
            }
        }

        protected virtual FixedPage CreatePage()
        {
            // Handlers run before the page size is read, so any size settings they change apply to
            // this page.
            this.RaiseOnNewPage();
            Size resultSize = this.GetPageSize();

            FixedPage page = new FixedPage();
            page.Width = resultSize.Width;
            page.Height = resultSize.Height;
            PrintPage.SetCanAddAlphaLayer(page, CanAddAlphaLayer);
            // A single Canvas the size of the page holds everything, so the Canvas Left, Top,
            // Right and Bottom values from SetOffset take effect.
            Canvas root = new Canvas();
            root.Width = page.Width;
            root.Height = page.Height;
            page.Children.Add(root);   

            FrameworkElement headerElement;
            if (Header != null)
            {
                headerElement = PageHeaderFooterUtil.GetVisualImage(this.Header);
                this.SetOffset(headerElement, this.Header as UIElement);
                root.Children.Add(headerElement);
            }

            UIElement innerArea = CreateInnerContents(new Size());
            root.Children.Add(innerArea);
            // Content is the base element, so an Offset attached to the grid positions the record
            // block.
            this.SetOffset(innerArea, this.Content as UIElement);

            FrameworkElement footerElement;
            if (Footer != null)
            {
                footerElement = PageHeaderFooterUtil.GetVisualImage(this.Footer);
                this.SetOffset(footerElement, this.Footer as UIElement);
                root.Children.Add(footerElement);
            }


            return page;
        }

        /// <summary>
        /// OnNewPageを発生させる
        /// </summary>
        protected void RaiseOnNewPage()
        {
            if (_newHandleWork != null)
            {
                _newHandleWork(OutputDocument.CurrentDocument.CurrentPageNo, this.CurrentItem, this);
            }
        }

        protected override FrameworkElement GetVisualImage(FrameworkElement element)
        {
            // The brush draws the element's visual at natural scale from the top-left corner. The
            // rectangle takes the element's current ActualWidth and ActualHeight, which are zero
            // before layout.
            Rectangle r = new Rectangle();
            r.Width = element.ActualWidth;
            r.Height = element.ActualHeight;
            r.Fill = new VisualBrush(element)
            {
                Stretch = Stretch.None,
                AlignmentX = AlignmentX.Left,
                AlignmentY = AlignmentY.Top
            };
            r.VerticalAlignment = VerticalAlignment.Top;
            r.HorizontalAlignment = HorizontalAlignment.Left;

            return r;
        }

        protected virtual FrameworkElement CreateInnerContents(Size headerFooterSize)
        {
            // Content must be a XamDataGrid here; the grid is used without a null check.
            StackPanel result = new StackPanel();

            //XamDataGrid
            var grid = this.Content as XamDataGrid;

            //XamDataGridのレイアウトをつぶす
            var hla = StaticVisualUtil.FindVisualChild<HeaderLabelArea>(grid);

            var gridWidth = grid.ActualWidth;
            if (hla != null)
            {
                // The column header image repeats at the top of every page.
                result.Children.Add(GetVisualImage(hla));
            }

            var i = 0;

            // Stops at RecordsPerPage rows or at the last record; for example, 25 records at 10
            // per page give pages of 10, 10 and 5.
            for (i = 0; i < RecordsPerPage && i + CurrentItem < _recordsCount; i++)
            {
                // Bringing the record into view and then pumping the dispatcher makes the grid
                // create its RecordPresenter, which FromRecord looks up next.
                grid.BringRecordIntoView(grid.Records[CurrentItem + i]);

                StaticVisualUtil.DoEvents(DispatcherPriority.DataBind);

                //今見えているレコードのPresenterを取得する
                RecordPresenter rp = RecordPresenter.FromRecord(grid.Records[CurrentItem + i]);

                //DataRecordCellAreaの取得
                var area = StaticVisualUtil.FindVisualChild<DataRecordCellArea>(rp);

                FrameworkElement image2 = GetVisualImage(area);

                //罫線のかぶりをよける
                image2.Margin = new Thickness(0, -1, 0, 0);

                result.Children.Add(image2);
            }

            // i is the number of rows drawn, so CurrentItem moves to the next page's first record,
            // and the loop in CreateFixedPages ends once it reaches the record count.
            CurrentItem += i;
            return result;

        }
    }
}
