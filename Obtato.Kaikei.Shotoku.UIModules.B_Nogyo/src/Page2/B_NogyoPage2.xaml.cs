/*
 * Drives the second page of this form on screen and in print. The constructor binds the static and
 * input layers to the presenter and gives the input layer a back-reference to this page. It also
 * puts the input controls under a masking agent for the lightbox and links the lightbox to the
 * spotlight list. InitializeLightspots builds the named spotlights once and shares them through
 * the Unity container. The print format decides which overlay layers are shown and which operation
 * log id is reported. The presenter forwards non-print zoom events to Zoom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2
{
    /// <summary>
    /// B_NogyoPage2.xaml の相互作用ロジック
    /// </summary>
    public partial class B_NogyoPage2 : PageView, IB_NogyoPage2
    {
        /*****************************************/
        //[ Field ]

        private B_NogyoPage2Presenter _presenter;

        //@END_OF_FIELD@//

        /*****************************************/
        //[ Constructor ]
        public B_NogyoPage2(B_NogyoPage2Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Nogyo")
        {
            // Builds the XAML tree, so staticView, inputView and lightbox exist before the steps
            // below use them.
            InitializeComponent();
                        
            // The page is its own DataContext; the input layer replaces this with the presenter's
            // data object in its BindData.
            this.DataContext = this;

            this._presenter = presenter;
            this._presenter.Page = this;
            staticView.BindData(_presenter);
            inputView.BindData(_presenter);
            // The input layer casts this back to B_NogyoPage2 to reach Paper when it opens setting
            // boards, so it must be set before any click or key reaches it.
            inputView.Page = this;

            // Points the lazy initializer at InitializeLightspots, which swaps it for an empty
            // action on its first run.
            _initializeLightspots = InitializeLightspots;

            var mask = new MaskingAgent();
            mask.RegisterItems(Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(mask);
            // Links the spotlights exposed by LightSpots to the lightbox that owns the masking
            // agent.
            lightbox.LinkSpotlightList(LightSpots.Values);

            IsVisibleChanged += (sender, e) =>
            {
                // Only the change to hidden is handled: the lightbox is switched off so no
                // spotlight stays lit on a page that is not shown.
                if (!(bool)e.NewValue) LightBoxLayer.Lightoff();
            };
        }

        public void Zoom(double value)
        {
            // The value is a percentage, so 150 scales both axes by 1.5. LayoutTransform makes the
            // surrounding layout re-measure, unlike a render-only transform.
            this.KessanshoPage2.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        public Window GetWindow()
        {
            return base.GetParentWindow();
        }

        public override void SetDefaultVisibility()
        {
            // Same layer state as the color format in OnPrintFormatChanged.
            ocrView.Visibility = Visibility.Visible;
            formColorView.Visibility = Visibility.Visible;
            formMonoView.Visibility = Visibility.Hidden;
        }

        private void InitializeLightspots()
        {
            // Replaced first, so later calls do nothing and the spotlights are built only once.
            _initializeLightspots = () => { };

            // Resolves the list shared under the name "B_NogyoPage2"; it is registered back under
            // the same name once filled.
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_NogyoPage2");

            // Makes one spotlight on Paper with a single highlight rectangle, attaches the given
            // input controls and adds it to the list under its name.
            Action<string, System.Windows.Rect, List<FrameworkElement>> Register = (name, rect, element) =>
            {
                var si = new Spotlight(name, this.Paper);
                si.AddHighlight(rect);
                si.HighlightedControls.AddRange(element);
                _lightSpots.Add(name, si);
            };

            // Each Rect is x, y, width, height on Paper; this one spans x 49 to 664 and y 80 to
            // 560.
            Register("OSHIRASE_2ページ：収入金額の内訳", new System.Windows.Rect(49, 80, 615, 480), Utility.GetShotokuInputControls(inputView.BlockA, true));
            Register("OSHIRASE_2ページ：収入金額の内訳_-_雑収入", new System.Windows.Rect(658, 93, 348, 147), Utility.GetShotokuInputControls(inputView.BlockA2, true));
            Register("OSHIRASE_2ページ：農作物以外の棚卸高の内訳", new System.Windows.Rect(658, 221, 348, 340), Utility.GetShotokuInputControls(inputView.BlockB, true));
            Register("OSHIRASE_2ページ：雇人費の内訳", new System.Windows.Rect(49, 543, 440, 183), Utility.GetShotokuInputControls(inputView.BlockC, true));
            Register("OSHIRASE_2ページ：専従者給与の内訳", new System.Windows.Rect(484, 543, 524, 183), Utility.GetShotokuInputControls(inputView.BlockD, true));

            // Later resolves under this name get the filled list.
            _presenter.Container.RegisterInstance<NaviSpotlist>("B_NogyoPage2", _lightSpots);

            // 遅延初期化メッセージに何か登録されていれば実行
            if (_lightSpots.LazyInitializeMessage != null)
            {
                _lightSpots.LazyInitializeMessage();
            }
        }

        /// <summary>
        /// Lightboxコントロールを返します。
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            get { return lightbox; }
        }

        //[IPreviewCapable メンバ]

        public override int OpeLogId
        {
            // Unlisted or null formats fall through to 0.
            get
            {
                // 現在のPrintFormatに基づいた操作ログIDを返すこと
                switch (PrintFormat)
                {
                    case "A4/横/カラー":
                        return 801010102;

                    case "A4/横/モノクロプリンター用":
                        return 801010103;

                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801010104;

                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801010105;
                }

                return 0;
            }
        }

        protected override void OnPrintFormatChanged(string format)
        {
            base.OnPrintFormatChanged(format);

            // Color shows the OCR and color layers. Mono shows the color and mono layers. Both OCR
            // formats hide all three. Any other format leaves visibility unchanged.
            switch (format)
            {
                case "A4/横/カラー":
                    ocrView.Visibility = Visibility.Visible;
                    formColorView.Visibility = Visibility.Visible;
                    formMonoView.Visibility = Visibility.Hidden;
                    break;

                case "A4/横/モノクロプリンター用":
                    ocrView.Visibility = Visibility.Hidden;
                    formColorView.Visibility = Visibility.Visible;
                    formMonoView.Visibility = Visibility.Visible;
                    break;

                case "A4/横/OCR用(表題の年分印刷なし)":
                case "A4/横/OCR用(表題の年分印刷あり)":
                    ocrView.Visibility = Visibility.Hidden;
                    formColorView.Visibility = Visibility.Hidden;
                    formMonoView.Visibility = Visibility.Hidden;
                    break;
            }
        }

        //プリント対象とするPrintPageを列挙する
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // If B_NogyoPage2Color is null, an empty PrintStaticPage stands in, so the
                // sequence always has exactly one page.
                return new PrintStaticPage[] { B_NogyoPage2Color ?? new PrintStaticPage() };
            }
        }
    }

    /// <summary>
    /// Holds the bound data and the page reference and routes zoom events to the page.
    /// </summary>
    public class B_NogyoPage2Presenter : PagePresenter, IB_NogyoPage2Presenter
    {
        public IB_NogyoPage2 Page { get; set; }

        public B_NogyoPage2Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_NogyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // ThreadOption.UIThread runs the handler on the UI thread, as Zoom changes a control;
            // the true argument keeps a strong reference to this subscriber.
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

            // Copied once here, so a later replacement of viewPresenter.BindData does not reach
            // this presenter.
            this.BindData = viewPresenter.BindData;
        }

        public 青色申告決算書_農業所得用 BindData { get; set; }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Print zoom is ignored here, so print scaling does not resize the page on screen.
            if (!palam.IsPrint)
                Page.Zoom(palam.Value);
        }
    }
}
