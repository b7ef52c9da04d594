using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView
{
    /// <summary>
    /// Interaction logic for ShinkokushoView.xaml. The form shown in the report region is zoomed
    /// through its ScaleUpDownTarget (or as a whole), and takes the scroll bars it asks for.
    /// </summary>
    public partial class ShinkokushoView : KyuyoViewBase, IShinkokushoView
    {
        private readonly ShinkokushoPresenter _presenter;
        private readonly ScaleTransform _scaleTransform = new ScaleTransform();

        public ShinkokushoView(ShinkokushoPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            _presenter = presenter;
            DependencyPropertyDescriptor.FromProperty(ContentControl.ContentProperty, typeof(ContentControl))
                .AddValueChanged(_reportRegion, (sender, e) => ApplyToReport());
        }

        private KyuyoViewBase Report
        {
            get { return _reportRegion.Content as KyuyoViewBase; }
        }

        private FrameworkElement ScaleTarget
        {
            get
            {
                KyuyoViewBase report = Report;
                return (report != null && report.ScaleUpDownTarget != null) ? report.ScaleUpDownTarget : _reportRegion;
            }
        }

        public double ShinkokushoReportRegionActualWidth
        {
            get { return _reportScrollViewer.ViewportWidth; }
        }

        public double ShinkokushoReportRegionActualHeight
        {
            get { return _reportScrollViewer.ViewportHeight; }
        }

        public Size ShinkokushoReportRegionDesiredSize
        {
            get { return ScaleTarget.DesiredSize; }
        }

        public void BindData(ShinkokushoModel model)
        {
            BindingOperations.SetBinding(_scaleTransform, ScaleTransform.ScaleXProperty, new Binding("Scale") { Source = model });
            BindingOperations.SetBinding(_scaleTransform, ScaleTransform.ScaleYProperty, new Binding("Scale") { Source = model });
            ApplyToReport();
        }

        private void ApplyToReport()
        {
            _reportRegion.LayoutTransform = Transform.Identity;
            ScaleTarget.LayoutTransform = _scaleTransform;

            KyuyoViewBase report = Report;
            ScrollBarVisibility visibility = report != null ? report.ScrollBarVisibility : ScrollBarVisibility.Auto;
            _reportScrollViewer.HorizontalScrollBarVisibility = visibility;
            _reportScrollViewer.VerticalScrollBarVisibility = visibility;
        }

        /// <summary>Ctrl + wheel zooms the form, where the form allows it.</summary>
        private void ReportScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            KyuyoViewBase report = Report;
            if ((Keyboard.Modifiers & ModifierKeys.Control) == 0 || report == null || !report.IsEnableMouseWheelScaleUpDown)
            {
                return;
            }
            _presenter.ChangeScale(e.Delta > 0 ? ScaleKind.ScaleUp : ScaleKind.ScaleDown);
            e.Handled = true;
        }
    }
}
