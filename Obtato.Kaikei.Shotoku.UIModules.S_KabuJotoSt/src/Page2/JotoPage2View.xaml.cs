/*
 * Second form page view that wires its presenter and layers together and supplies print output.
 * The constructor registers itself as the presenter's Page and hands the presenter to the input
 * and static layers, so both layers bind the same data object. Zoom and navigation events then
 * reach this view through the presenter. Printing uses the one colour page, and the log id depends
 * on PrintFormat.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    public partial class JotoPage2View : IJotoPage2View
    {
        private JotoPage2PagePresenter _presenter;

        public NaviLayer NaviLayer { get { return naviView; } }

        public FormLayer FormView { get { return formView; } }

        public Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage jotoPage2ViewColor { get { return JotoPage2ViewColor; } }

        public JotoPage2View(JotoPage2PagePresenter presenter, IEventAggregator ea)
            : base(ea, "ShinkokuJoto")
        {
            this.InitializeComponent();
            // Binding to the view itself lets the XAML reach its properties, such as
            // jotoPage2ViewColor.
            this.DataContext = this;

            _presenter = presenter;
            // The presenter's zoom and toggle handlers dereference Page, so it is set here during
            // construction.
            _presenter.Page = this;

            inputView.Page = this;
            inputView.BindData(_presenter);
            staticView.BindData(_presenter);
        }

        public void Zoom(double value)
        {
            // value is a percentage, so 150 gives a scale of 1.5 on both axes.
            JotoPage2.LayoutTransform = new System.Windows.Media.ScaleTransform(value / 100, value / 100);
        }

        public Window GetWindow()
        {
            return base.GetParentWindow();
        }

        public override void SetDefaultVisibility()
        {
            formView.Visibility = Visibility.Visible;
        }

        public override IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                // Only the colour page is returned for output, whatever PrintFormat is.
                return new[]
                {
                    JotoPage2ViewColor
                };
            }
        }

        public override int OpeLogId
        {
            get
            {
                // Each known format maps to a different second argument, while any other format,
                // including null, returns 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8001901, 2);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8001901, 3);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8001901, 4);
                    default:
                        return 0;
                }
            }
        }
}
}
