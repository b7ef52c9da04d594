/*
 * Code-behind for the second page view. The constructor hands itself to the presenter, binds the
 * input layer to the presenter and the static layer to the presenter's BindData, and sets up a
 * lightbox whose mask covers the input layer's controls. Spotlights are not built here:
 * InitializeLightspots is stored as a deferred initializer, and when it runs it fills a
 * NaviSpotlist and registers it in the Unity container under "B_FudosanPage2". The print format
 * string decides which overlay views are visible and which operation log id is reported. Only
 * B_FudosanPage2Color is exposed as printable content.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    public partial class B_FudosanPage2 : PageView, IB_FudosanPage2
    {
        #region パブリック フィールド

        public override LightboxLayer LightBoxLayer
        {
            get { return lightbox; }
        }

        /// <summary>
        /// Maps each of the four print format strings to its own log id; any other string,
        /// including null, gives 0.
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                switch (PrintFormat)
                {
                    case "A4/横/カラー": return 801020102;
                    case "A4/横/モノクロプリンター用": return 801020103;
                    case "A4/横/OCR用(表題の年分印刷なし)": return 801020104;
                    case "A4/横/OCR用(表題の年分印刷あり)": return 801020105;
                    default: return 0;
                }
            }
        }

        #endregion パブリック フィールド

        private B_FudosanPage2Presenter _presenter;

        public B_FudosanPage2(B_FudosanPage2Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Fudosan")
        {
            InitializeComponent();
            DataContext = this;
            _presenter = presenter;
            _presenter.Page = this;
            inputView.BindData(_presenter);
            inputView.Page = this;
            staticView.DataContext = _presenter.BindData;
            // Stored, not called, so the spotlights are built on first use; the initializer swaps
            // this delegate for a no-op so it runs only once.
            _initializeLightspots = InitializeLightspots;

            // The mask must be registered before the lightbox is initialized with it, and the
            // spotlight list is linked after that.
            MaskingAgent ma = new MaskingAgent();
            ma.RegisterItems(inputView.GetShotokuInputControls(true, false));
            lightbox.Initialize(ma);
            lightbox.LinkSpotlightList(LightSpots.Values);

            this.IsVisibleChanged += (sender, e) =>
            {
                if ((bool)e.NewValue == false)
                {
                    // 非表示切り替え時にライトオフ
                    LightBoxLayer.Lightoff();
                }
            };
        }

        #region パブリックメソッド

        public void Zoom(double value)
        {
            // value is a percentage: 150 gives a 1.5 scale on both axes. A LayoutTransform is
            // used, so the surrounding layout makes room for the scaled page.
            this.KessanshoPage2.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        public Window GetWindow()
        {
            return GetParentWindow();
        }

        /// <summary>
        /// Same visibility as the "A4/横/カラー" case of OnPrintFormatChanged.
        /// </summary>
        public override void SetDefaultVisibility()
        {
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Hidden;
        }

        #endregion パブリックメソッド

        /// <summary>
        /// 帳票に存在するコントロールのライトスポット基本情報(入力件数、必須項目、エラーのライトスポットを除く)を初期化する
        /// </summary>
        private void InitializeLightspots()
        {
            // Replaced first, so a repeat or re-entrant call during the work below does nothing.
            _initializeLightspots = () => { };

            // 遅延初期化メソッドが参照されても、実体を参照できるように、
            // 事前にインスタンスを作成します
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_FudosanPage2");

            #region ナビゲーション

            // Rect coordinates are in KessanshoPage2's space. Spotlights are stored under their
            // Name, so each name must be distinct.
            Spotlight ns1 = new Spotlight("NAVI_不動産所得の収入の内訳", this.KessanshoPage2);
            ns1.AddHighlight(new Rect(50, 80, 960, 450));
            ns1.HighlightedControls.AddRange(inputView.不動産所得の収入の内訳.GetShotokuInputControls(true));
            _lightSpots.Add(ns1.Name, ns1);

            #endregion ナビゲーション

            #region おしらせ

            Spotlight s1 = new Spotlight("OSHIRASE_2ページ：不動産所得の収入の内訳", this.KessanshoPage2);
            s1.AddHighlight(new Rect(43, 76, 970, 462));
            s1.HighlightedControls.AddRange(inputView.不動産所得の収入の内訳.GetShotokuInputControls(true));
            _lightSpots.Add(s1.Name, s1);

            // s1 is reused for each notice; each instance is added to the list before the variable
            // is reassigned.
            s1 = new Spotlight("OSHIRASE_2ページ：給料賃金の内訳", this.KessanshoPage2);
            s1.AddHighlight(new Rect(43, 521, 749, 131));
            s1.HighlightedControls.AddRange(inputView.給与賃金の内訳.GetShotokuInputControls(true));
            _lightSpots.Add(s1.Name, s1);

            s1 = new Spotlight("OSHIRASE_2ページ：専従者給与の内訳", this.KessanshoPage2);
            s1.AddHighlight(new Rect(43, 638, 749, 87));
            s1.HighlightedControls.AddRange(inputView.専従者給与の内訳.GetShotokuInputControls(true));
            _lightSpots.Add(s1.Name, s1);

            #endregion おしらせ

            // 初期化済みのライトスポット一覧をコンテナに登録します
            _presenter.Container.RegisterInstance<NaviSpotlist>("B_FudosanPage2", _lightSpots);

            // Runs after the list has been filled and registered, so the callback sees every
            // spotlight.
            if (_lightSpots.LazyInitializeMessage != null)
            {
                _lightSpots.LazyInitializeMessage();
            }
        }

        protected override void OnPrintFormatChanged(string format)
        {
            base.OnPrintFormatChanged(format);

            // The OCR formats hide all three overlays. An unknown format leaves visibility as it
            // was.
            switch (format)
            {
                case "A4/横/カラー":
                    this.ocrView.Visibility = Visibility.Visible;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Hidden;
                    break;

                case "A4/横/モノクロプリンター用":
                    this.ocrView.Visibility = Visibility.Hidden;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Visible;
                    break;

                case "A4/横/OCR用(表題の年分印刷なし)":
                case "A4/横/OCR用(表題の年分印刷あり)":
                    this.ocrView.Visibility = Visibility.Hidden;
                    this.formColorView.Visibility = Visibility.Hidden;
                    this.formMonoView.Visibility = Visibility.Hidden;
                    break;

                default:
                    break;
            }
        }

        public override IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                // The same single color page is returned whatever print format is selected.
                return new Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage[] { B_FudosanPage2Color };
            }
        }
    }
}
