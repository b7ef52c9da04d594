// Page 1 of the blue-return farming statement, written as pages 2 to 4 of this part are: the page
// view binds the statement its presenter shares with the view presenter, zooms with the screen
// and prints one page in each of the four formats.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page1
{
    public partial class B_NogyoPage1 : PageView, IB_NogyoPage1
    {
        private B_NogyoPage1Presenter _presenter;

        public B_NogyoPage1(B_NogyoPage1Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Nogyo")
        {
            InitializeComponent();
            _presenter = presenter;
            _presenter.Page = this;
            this.inputView.DataContext = _presenter.BindData;
        }

        public void Zoom(double value)
        {
            this.KessanshoPage1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        public Window GetWindow()
        {
            return GetParentWindow();
        }

        public override LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }

        public override int OpeLogId
        {
            get
            {
                switch (this.PrintFormat)
                {
                    case "A4/横/カラー":
                        return 801010102;
                    case "A4/横/モノクロプリンター用":
                        return 801010103;
                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801010104;
                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801010105;
                    default:
                        return 0;
                }
            }
        }

        public override IEnumerable<PrintPage> Contents
        {
            get { return new[] { this.B_NogyoPage1Color }; }
        }
    }

    public class B_NogyoPage1Presenter : PagePresenter
    {
        public IB_NogyoPage1 Page { get; set; }

        public 青色申告決算書_農業所得用 BindData { get; set; }

        public B_NogyoPage1Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_NogyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Print zooms leave the screen scale as it is.
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(palam =>
            {
                if (!palam.IsPrint)
                {
                    Page.Zoom(palam.Value);
                }
            }, ThreadOption.UIThread, true);
            BindData = viewPresenter.BindData;
        }
    }
}
