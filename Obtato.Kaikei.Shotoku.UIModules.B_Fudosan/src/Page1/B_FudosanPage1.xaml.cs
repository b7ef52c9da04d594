/*
 * Builds page one of the blue-return statement for real-estate income as a PageView. The
 * constructor hands the shared presenter to itself and to its static, input and mask layers,
 * registers the input controls with a MaskingAgent for the lightbox, and turns the lightbox off
 * whenever the page is hidden. The selected print format decides which of the OCR, colour and mono
 * overlays are visible and which operation log ID is reported. Spotlight regions for navigation
 * and notices are built only once, in InitializeLightspots, and stored in the Unity container
 * under the key "B_FudosanPage1".
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Rect = System.Windows.Rect;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    /// <summary>
    /// B_FudosanPage1.xaml の相互作用ロジック
    /// </summary>
    public partial class B_FudosanPage1 : PageView, IB_FudosanPage1
    {
        /// <summary>
        /// Presenter shared with the three layers; it is assigned once in the constructor.
        /// </summary>
        private B_FudosanPage1Presenter _presenter;

        /// <summary>
        /// The base class receives the event aggregator together with the module key "B_Fudosan".
        /// </summary>
        public B_FudosanPage1(B_FudosanPage1Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Fudosan")
        {
            this.InitializeComponent();

            //バインディングのため自身をセット
            this.DataContext = this;

            //Presenterをセット
            _presenter = presenter;
            // The presenter's zoom handler reaches the page through Page, so Page stays null until
            // this line runs.
            _presenter.Page = this;

            //staticLayerの設定
            this.staticView.BindData(_presenter);

            //InputLayerの設定
            this.inputView.BindData(_presenter);

            //マスクの設定
            this.maskView.BindData(_presenter);

            // InputLayer casts Page to B_FudosanPage1 to reach Paper when it opens a board, so
            // Page must be set here before any click or key handler fires.
            this.inputView.Page = this;

            // The delegate field holds the one-shot spotlight initializer, and
            // InitializeLightspots replaces it with a no-op on its first run.
            this._initializeLightspots = InitializeLightspots;
            var manager = new MaskingAgent();

            // The controls are registered with the agent before the lightbox is initialized with
            // it, so the lightbox starts with the full set of masked input controls.
            manager.RegisterItems(this.inputView.GetShotokuInputControls(true));

            this.lightbox.Initialize(manager);
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);

            this.IsVisibleChanged += (sender, e) =>
            {
                // The lightbox is turned off only when the page becomes hidden; becoming visible
                // does nothing here.
                if ((bool)e.NewValue == false)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        /// <summary>
        /// Zoom設定
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // The value is a percentage, so 150 gives ScaleTransform(1.5, 1.5); a LayoutTransform
            // is used so that the surrounding layout reflows to the new size.
            this.KessanshoPage1.LayoutTransform = new ScaleTransform((double)(value / 100), (double)(value / 100));
        }

        /// <summary>
        /// ウィンドウ取得
        /// </summary>
        /// <returns></returns>
        public Window GetWindow()
        {
            return GetParentWindow();
        }

        /// <summary>
        /// デフォルトコントロール設定
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // These visibilities match the "A4/横/カラー" case in OnPrintFormatChanged.
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Fills the NaviSpotlist resolved from the container with three spotlights, each made of a
        /// highlight rectangle in KessanshoPage1 coordinates and the input controls it lights up,
        /// then registers the list again under the same name.
        /// </summary>
        private void InitializeLightspots()
        {
            //2度実行できないようにして
            this._initializeLightspots = () => { };

            // The list is resolved by name, so the spotlights below are added to whatever instance
            // the container returns for "B_FudosanPage1".
            this._lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_FudosanPage1");

            var bekkyo1 = new Spotlight("NAVI_別表1", this.KessanshoPage1);

            bekkyo1.AddHighlight(new Rect(0, 0, 1056, 255));
            bekkyo1.HighlightedControls.AddRange(this.inputView.別表1.GetShotokuInputControls(true));

            this._lightSpots.Add(bekkyo1.Name, bekkyo1);


            var oshirase1_1 = new Spotlight("OSHIRASE_1ページ：青色申告特別控除額", this.KessanshoPage1);
            oshirase1_1.AddHighlight(new Rect(412, 585, 372, 47));
            oshirase1_1.HighlightedControls.AddRange(this.inputView.青色申告控除額.GetShotokuInputControls(true));
            this._lightSpots.Add(oshirase1_1.Name, oshirase1_1);

            var oshirase1_2 = new Spotlight("OSHIRASE_1ページ：減価償却費", this.KessanshoPage1);
            oshirase1_2.AddHighlight(new Rect(72, 516, 354, 47));
            // Besides the depreciation inputs, this spotlight also lights the 損益項目 control.
            oshirase1_2.HighlightedControls.AddRange(this.inputView.減価償却費.GetShotokuInputControls(true)
                                                                  .Concat(new[] { this.inputView.損益項目 }));
            this._lightSpots.Add(oshirase1_2.Name, oshirase1_2);

            _presenter.Container.RegisterInstance("B_FudosanPage1", this._lightSpots);
            // LazyInitializeMessage is an optional callback; it runs only when set, and only after
            // the filled list has been registered.
            if (_lightSpots.LazyInitializeMessage != null)
                this._lightSpots.LazyInitializeMessage();
        }

        /// <summary>
        /// ライトボックスレイヤー
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            get
            {
                return this.lightbox;
            }
        }


        #region プロパティ

        /// <summary>
        /// 様式別ログID
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Any format not listed below, including null, reports 0.
                switch (this.PrintFormat)
                {
                    default:
                        return 0;
                    case "A4/横/カラー":
                        return 801020102;
                    case "A4/横/モノクロプリンター用":
                        return 801020103;
                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801020104;
                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801020105;
                }
            }
        }

        protected override void OnPrintFormatChanged(string format)
        {
            base.OnPrintFormatChanged(format);

            // The table of overlays is: colour shows OCR and colour; mono shows colour and mono;
            // both OCR formats hide all three. Any unlisted format leaves the visibilities
            // unchanged.
            switch (format)
            {
                case "A4/横/カラー":
                    this.ocrView.Visibility = Visibility.Visible;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Collapsed;
                    break;
                case "A4/横/モノクロプリンター用":
                    this.ocrView.Visibility = Visibility.Collapsed;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Visible;
                    break;
                case "A4/横/OCR用(表題の年分印刷なし)":
                case "A4/横/OCR用(表題の年分印刷あり)":
                    this.ocrView.Visibility = Visibility.Collapsed;
                    this.formColorView.Visibility = Visibility.Collapsed;
                    this.formMonoView.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 様式定義への印刷コンテンツの登録
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            // The same single colour print page is returned for every print format.
            get { return new[] { this.B_FudosanPage1Color }; }
        }
    }
}
