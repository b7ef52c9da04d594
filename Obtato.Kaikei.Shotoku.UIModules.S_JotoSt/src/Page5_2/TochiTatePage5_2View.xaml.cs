/*
 * Code-behind for a printable page view that binds its presenter's data into its input and static
 * layers and attaches a lightbox with a masking agent over the input controls. Its spotlight list
 * is created empty, so the lightbox has no named highlight areas. Print members expose the single
 * printable page and an operation-log id chosen from the print format, and Zoom rescales the page
 * when the presenter forwards a display zoom.
 */
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kaikei.Shotoku.Library.CommonLogic.Kinyu;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.CommonLogic;
using Obtato.Kaikei.Shotoku.Library.Tanaoroshi;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Microsoft.Practices.Composite.Events;
using CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using CommonApp.Types.Utilities;
using System.Collections.Generic;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2
{
    /// <summary>
    /// TochiTatePage5_2View.xaml の相互作用ロジック
    /// </summary>
    public partial class TochiTatePage5_2View : ITochiTatePage5_2View
    {
        TochiTatePage5_2PagePresenter _presenter;

        public NaviLayer NaviLayer { get { return naviView; } }
        public FormLayer FormView { get { return formView; } }

        public Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage tochiTatePage5_2ViewColor { get { return TochiTatePage5_2ViewColor; } }

        private void InitializeLightspots()
        {
            // Swaps the deferred initializer for a no-op so the list is created only once even if
            // the delegate is invoked again.
            _initializeLightspots = () => { };

            _lightSpots = new NaviSpotlist();
        }

        public override LightboxLayer LightBoxLayer { get { return lightbox; } }

        /// <summary>
        /// 画面のコンテンツを返します。
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                return new[] { TochiTatePage5_2ViewColor };
            }
        }

        /// <summary>
        /// The three listed formats give MakeChohyoId(8002301, n) with n = 2, 3 or 4; any other
        /// value, including null, returns 0.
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


        public TochiTatePage5_2View(TochiTatePage5_2PagePresenter presenter, Microsoft.Practices.Composite.Events.IEventAggregator ea)
            : base(ea, "KakuteiB")
        {

            this.InitializeComponent();

            this.DataContext = this;

            _presenter = presenter;
            // The presenter's zoom, navigation and update handlers call through Page, so it is set
            // here before any of them can run.
            _presenter.Page = this;

            inputView.Page = this;

            // Binding runs after the presenter is stored and before the lightbox is set up.
            SetBindData();

            //ﾗｲﾄﾎﾞｯｸｽ登録
            _initializeLightspots = InitializeLightspots;
            var ma = new MaskingAgent();
            ma.RegisterItems(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(ma);
            lightbox.LinkSpotlightList(LightSpots.Values);

            // Switches the lightbox off when the view is hidden.
            IsVisibleChanged += (sender, e) =>
            {
                if ((bool)e.NewValue == false)
                    LightBoxLayer.Lightoff();
            };
        }

        /// <summary>
        /// パース変更を行います。
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // Value is a percentage: 80 gives a 0.8 scale on both axes, and as a layout transform
            // it also changes the space the page occupies.
            TochiTatePage5_2.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }


        /// <summary>
        /// ウィンドウの参照を返します。
        /// </summary>
        /// <returns></returns>
        public Window GetWindow()
        {
            return GetParentWindow();
        }


        /// <summary>
        /// 起動時の表示状態を定義します。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            //入力レイヤー／入力レイヤーの表示にします。
            this.formView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// コントロールにデータをバインドします
        /// </summary>
        public void SetBindData()
        {
            // データバインドを行います
            inputView.BindData(_presenter);
            staticView.BindData(_presenter);
        }
    }
}
