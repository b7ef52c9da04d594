using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Obtato.CommonApp.Print.Window;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// 印刷プレビュー: shows the sheet of the current page of the print view's page model. The
    /// settings handler builds the document (CreatePrintPage); the page buttons move the page
    /// model through the presenter, which then rebuilds the preview.
    /// </summary>
    public partial class KyuyoPrintPreviewControl : PrintControlBase
    {
        private const string GRAY_LAYER_NAME = "KyuyoPrintPreviewGrayLayer";

        private readonly PrintViewPresenter _presenter;
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
        private bool _validate;

        /// <summary>
        /// Raised when the preview is rebuilt: the handler sets CurrentDocument.
        /// </summary>
        public event Action CreatePrintPage;

        public KyuyoPrintPreviewControl(IPrintControlContext context, PrintViewPresenter presenter)
            : base(context)
        {
            _presenter = presenter;
            InitializeComponent();
            DocumentViewer.ContextMenu = null;
            _timer.Tick += (s, e) => UpdateControlInternal();
            this.DataContext = _presenter.PageControlModel;
        }

        /// <summary>
        /// Rebuilds the preview: when idle if nothing is shown yet, else after 500 ms, so that a
        /// burst of setting changes builds the preview once.
        /// </summary>
        public void UpdateControl()
        {
            if (StopUpdate)
            {
                return;
            }
            _validate = true;
            if (DocumentViewer.Document == null)
            {
                Dispatcher.BeginInvoke(new Action(UpdateControlInternal), DispatcherPriority.ContextIdle);
            }
            else
            {
                _timer.IsEnabled = true;
            }
        }

        private void UpdateControlInternal()
        {
            _timer.IsEnabled = false;
            if (!_validate || CreatePrintPage == null)
            {
                return;
            }
            _validate = false;
            // The first build is queued while the print view is still being set up.
            var view = _presenter.PrintView;
            if (view != null) view.SetResetWaitCursorPrintView(true);
            try
            {
                CreatePrintPage();
                if (CurrentDocument != null)
                {
                    DocumentViewer.Document = CurrentDocument.GetPaginatorSource();
                    // The page model now knows how many pages the report has; the print range and
                    // the number to print follow it.
                    _presenter.InternalMaxNumberOfPage = _presenter.PageControlModel.MaxPageNo;
                }
            }
            finally
            {
                if (view != null) view.SetResetWaitCursorPrintView(false);
            }
        }

        /// <summary>
        /// Greys the shown sheets that lie outside the print range of the current printer.
        /// </summary>
        public void UpdateGrayMode()
        {
            if (CurrentWriter != null && CurrentWriter.OutputDeviceInfo != null && CurrentWriter.OutputDeviceInfo.Range != null)
            {
                SetGrayMode(CurrentWriter.OutputDeviceInfo.Range);
            }
        }

        /// <summary>
        /// The shown sheets are numbered from the current page of the page model.
        /// </summary>
        public void SetGrayMode(IEnumerable<int> range)
        {
            if (CurrentDocument == null)
            {
                return;
            }
            int[] pages = range.ToArray();
            int first = Math.Max(_presenter.PageControlModel.CurrentPageNo, 1);
            for (int i = 0; i < CurrentDocument.MaxPageNo; i++)
            {
                var fixedPage = CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(i).Visual as FixedPage;
                if (fixedPage == null)
                {
                    continue;
                }
                var layer = LogicalTreeHelper.FindLogicalNode(fixedPage, GRAY_LAYER_NAME) as UIElement;
                bool printed = pages.Contains(first + i);
                if (printed && layer != null)
                {
                    fixedPage.Children.Remove(layer);
                }
                else if (!printed && layer == null)
                {
                    fixedPage.Children.Add(new Rectangle
                    {
                        Name = GRAY_LAYER_NAME,
                        Fill = Brushes.Gray,
                        Opacity = 0.5,
                        Width = fixedPage.ActualWidth,
                        Height = fixedPage.ActualHeight
                    });
                }
            }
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
        /// A page number inside the report goes to the page model and the preview follows; any
        /// other text puts the current page number back.
        /// </summary>
        private void PageNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox)sender;
            int pageNo;
            if (int.TryParse(textBox.Text, out pageNo) && _presenter.PageControlModel.IsValidateCurrentNo(pageNo))
            {
                textBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                _presenter.UpdateConfiguration();
            }
            else
            {
                textBox.Text = _presenter.PageControlModel.CurrentPageNo.ToString();
            }
        }
    }
}
