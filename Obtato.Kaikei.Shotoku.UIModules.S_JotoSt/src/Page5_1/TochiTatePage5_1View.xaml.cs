using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1
{
    /// <summary>
    /// TochiTatePage5_1View.xaml の相互作用ロジック
    /// </summary>
    public partial class TochiTatePage5_1View : ITochiTatePage5_1View
    {
        TochiTatePage5_1PagePresenter _presenter;

        public NaviLayer NaviLayer { get { return naviView; } }
        public FormLayer FormView { get { return formView; } }

        public PrintStaticPage tochiTatePage5_1ViewColor { get { return TochiTatePage5_1ViewColor; } }

        public TochiTatePage5_1View(TochiTatePage5_1PagePresenter presenter, IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            this.InitializeComponent();
            this.DataContext = this;

            _presenter = presenter;
            _presenter.Page = this;

            SetBindData();

            _initializeLightspots = InitializeLightspots;
            var ma = new MaskingAgent();
            ma.RegisterItems(Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(ma);
            lightbox.LinkSpotlightList(LightSpots.Values);

            IsVisibleChanged += (sender, e) =>
            {
                if ((bool)e.NewValue == false)
                    LightBoxLayer.Lightoff();
            };
        }

        private void InitializeLightspots()
        {
            _initializeLightspots = () => { };
            _lightSpots = new NaviSpotlist();
        }

        public override LightboxLayer LightBoxLayer { get { return lightbox; } }

        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                return new[] { TochiTatePage5_1ViewColor };
            }
        }

        /// <summary>
        /// The same print log ids as the statement's other pages.
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8002301, 2);

                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8002301, 3);

                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8002301, 4);
                }
                return 0;
            }
        }

        public void Zoom(double value)
        {
            TochiTatePage5_1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        public Window GetWindow()
        {
            return GetParentWindow();
        }

        public override void SetDefaultVisibility()
        {
            this.formView.Visibility = Visibility.Visible;
        }

        public void SetBindData()
        {
            inputView.BindData(_presenter);
            staticView.BindData(_presenter);
        }
    }
}
