/*
 * Builds page two of the W_Fudosan view. The constructor links the page and presenter both ways
 * and binds the static and input layers to the presenter's BindData. It also prepares the lightbox
 * with the input controls and installs a deferred spotlight initializer. InitializeLightspots
 * fills a container-held NaviSpotlist with named spotlights, each made of page rectangles plus the
 * input controls it highlights. The chosen print format decides which background layers show and
 * which operation log id is reported. The detail overlay, sosGrid, keeps the lightbox from closing
 * and sends close requests to the presenter on a click or Escape.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Ink;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Unity;
    using Microsoft.Practices.Unity;
    using Obtato.CommonApp.Print.OutputDevice;
    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls.TextBox;
    using Obtato.Kaikei.Shotoku.UIModules.Print;

    /// <summary>
    /// W_FudosanPage2.xaml の相互作用ロジック
    /// </summary>
    public partial class W_FudosanPage2 : PageView, IW_FudosanPage2
    {
        /// <summary>
        /// Set once in the constructor, which also points the presenter's Page back to this page.
        /// </summary>
        private W_FudosanPage2Presenter _presenter;

        public W_FudosanPage2(W_FudosanPage2Presenter presenter, IEventAggregator ea)
            : base(ea, "W_Fudosan")
        {
            InitializeComponent();

            // The page is its own DataContext, while staticView and inputView override the
            // inherited context with the presenter's BindData below.
            DataContext = this;

            this._presenter = presenter;
            this._presenter.Page = this;

            this.staticView.DataContext = this._presenter.BindData;
            this.inputView.DataContext = this._presenter.BindData;

            // Stored as the deferred initializer; InitializeLightspots replaces this field with an
            // empty action when it runs.
            this._initializeLightspots = this.InitializeLightspots;

            this.inputView.Page = this;

            // 表紙へ戻す
            ea.GetEvent<ShowInfoEvent>().Publish(ShowInfoState.Open);

            // ライトスポット用の事前準備
            var spotTarget = new MaskingAgent();
            // The lightbox masks around inputView's input controls and is linked to the spotlight
            // values the page holds.
            spotTarget.RegisterItems(this.inputView.GetShotokuInputControls(true));
            this.lightbox.Initialize(spotTarget);
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);

            // Hiding the page turns off any active spotlight, so none is still lit when the page
            // is shown again.
            this.IsVisibleChanged += (sender, e) =>
            {
                if ((bool)e.NewValue == false)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        /// <summary>
        /// The value is a percentage: 150 scales KessanshoPage2 by 1.5 both ways, and as a
        /// LayoutTransform it also changes the space the page takes in layout.
        /// </summary>
        public void Zoom(double value)
        {
            this.KessanshoPage2.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// 画面表示時の可視性を設定します。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // These are the same settings as the "A4/横/カラー" case of OnPrintFormatChanged; the name
            // print control stays collapsed and no format case changes it.
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Collapsed;

            this.staticView.氏名_印刷制御.Visibility = Visibility.Collapsed;
        }

        public void MakeShosaiOshirase(System.Collections.Generic.Dictionary<お知らせメッセージID, お知らせ項目> messages)
        {
            // Hands the messages and this page's presenter to the input layer.
            this.inputView.MakeShosaiOshirase(messages, this._presenter);
        }

        /// <summary>
        /// The overlay closes to Collapsed, so the next call shows it again through
        /// OpenShosaiMask.
        /// </summary>
        public void ToggleMessage()
        {
            // inputView is toggled on every call, whichever way the overlay goes.
            this.inputView.ToggleMessage();

            if (this.sosGrid.Visibility == Visibility.Collapsed)
            {
                this.OpenShosaiMask();
            }
            else
            {
                // Undoes OpenShosaiMask; an overlay that is Hidden rather than Collapsed counts as
                // open and is collapsed here.
                this.sosGrid.Visibility = Visibility.Collapsed;
                this.sosGrid.Focusable = false;
                this.lightbox.Closable = true;
            }
        }

        public void OpenShosaiMask()
        {
            // While the overlay shows, the lightbox cannot close, and sosGrid can take keyboard
            // focus so sosGrid_KeyDown receives keys.
            this.sosGrid.Visibility = Visibility.Visible;
            this.sosGrid.Focusable = true;
            this.lightbox.Closable = false;
        }

        public Window GetWindow()
        {
            return this.GetParentWindow();
        }

        private void InitializeLightspots()
        {
            // Swapped out first, so later calls through the field do nothing and the spotlights
            // are added only once.
            this._initializeLightspots = () => { };
            // The filled list is registered again under the same name at the end, so later
            // resolves of this name get the filled list.
            this._lightSpots = this._presenter.Container.Resolve<NaviSpotlist>("W_FudosanPage2");

            Spotlight spot;

            // 税理士弁護士等の報酬料金の内訳
            spot = new Spotlight("NAVI_税理士弁護士等の報酬料金の内訳", this.inputView);
            // Rects are x, y, width, height, so this one covers x 535 to 1035 and y 430 to 525.
            spot.AddHighlight(new Rect(535, 430, 500, 95));
            spot.AddDynamicHighlight(this.inputView.税理士弁護士等の報酬料金の内訳.GetShotokuInputControls(true));
            spot.HighlightedControls.AddRange(this.inputView.税理士弁護士等の報酬料金の内訳.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);

            // 貸付不動産の保有状況
            spot = new Spotlight("NAVI_貸付不動産の保有状況", this.KessanshoPage2);
            spot.AddHighlight(new Rect(20, 554, 520, 151));
            spot.HighlightedControls.AddRange(this.inputView.貸付不動産の保有状況.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);

            // 減価償却費
            spot = new Spotlight("NAVI_減価償却費", this.KessanshoPage2);
            // This spotlight has only a rectangle and no highlighted controls.
            spot.AddHighlight(new Rect(20, 51.8, 1020, 264));
            this._lightSpots.Add(spot.Name, spot);

            // 本年分の普通償却費
            spot = new Spotlight("OSHIRASE_2ページ：本年分の普通償却費", this.KessanshoPage2);
            spot.AddHighlight(new Rect(510, 61, 90, 248));
            spot.HighlightedControls.AddRange(this.inputView.減価償却費.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);

            // 減価償却費の計算
            spot = new Spotlight("OSHIRASE_2ページ：減価償却費の計算", this.KessanshoPage2);
            spot.AddHighlight(new Rect(17, 47, 1019, 273));
            // Highlights controls from two sources, the difference bar and inputView's sosGrid.
            spot.HighlightedControls.AddRange(this.inputView.差額バー_固定資産_決算額との差額.GetShotokuInputControls(true));
            spot.HighlightedControls.AddRange(this.inputView.sosGrid.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);

            // 借入金利子の内訳
            spot = new Spotlight("OSHIRASE_2ページ：借入金利子の内訳", this.KessanshoPage2);
            spot.AddHighlight(new Rect(17, 315, 524, 108));
            spot.HighlightedControls.AddRange(this.inputView.借入金利子の内訳.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);

            // 修繕費の内訳
            spot = new Spotlight("OSHIRASE_2ページ：修繕費の内訳", this.KessanshoPage2);
            spot.AddHighlight(new Rect(17, 407, 524, 165));
            spot.HighlightedControls.AddRange(this.inputView.修繕費の内訳.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);

             // 地代家賃の内訳
            spot = new Spotlight("OSHIRASE_2ページ：地代家賃の内訳", this.KessanshoPage2);
            spot.AddHighlight(new Rect(533, 315, 503, 131));
            spot.HighlightedControls.AddRange(this.inputView.地代家賃の内訳.GetShotokuInputControls(true));
            this._lightSpots.Add(spot.Name, spot);


            this._presenter.Container.RegisterInstance("W_FudosanPage2", this._lightSpots);
            
            // The lazy message callback runs only if something has set it, and only after every
            // spotlight has been added.
            if (this._lightSpots.LazyInitializeMessage != null)
            {
                this._lightSpots.LazyInitializeMessage();
            }
        }

        /// <summary>
        /// ライトボックススポット処理を行うコントロールを返します。
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            // The IsVisibleChanged handler in the constructor uses this to turn spotlights off.
            get { return this.lightbox; }
        }

        /// <summary>
        /// 詳細記載事項でマウス左ボタンをクリックしたときに呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発信側。</param>
        /// <param name="e">イベント データ。</param>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The page does not hide the overlay itself; it only publishes a close request through
            // the presenter.
            this._presenter.PublishShosaiCloseRequestEvent();
        }

        /// <summary>
        /// 詳細記載事項でキーが押されたときに呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発信側。</param>
        /// <param name="e">イベント データ。</param>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks to close the overlay. Tab and the arrow keys are marked handled so they
            // go no further up the tree, for example to move focus. Other keys pass through.
            switch (e.Key)
            {
                case Key.Escape:
                    this._presenter.PublishShosaiCloseRequestEvent();
                    e.Handled = true;
                    break;
                case Key.Tab:
                case Key.Left:
                case Key.Right:
                case Key.Up:
                case Key.Down:
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        private void lightbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A lightbox click while the overlay is visible requests closing it and is marked
            // handled; otherwise the click is left alone.
            if (this.sosGrid.IsVisible)
            {
                this._presenter.PublishShosaiCloseRequestEvent();
                e.Handled = true;
            }
        }

        public override int OpeLogId
        {
            get
            {
                // Each known print format string maps to its own log id, and any other string,
                // null included, gives 0. These strings must match the ones in
                // OnPrintFormatChanged exactly.
                switch (this.PrintFormat)
                {
                    case "A4/横/カラー":
                        return 801040102;
                    case "A4/横/モノクロプリンター用":
                        return 801040103;
                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801040104;
                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801040105;
                    default:
                        return 0;
                }
            }
        }

        protected override void OnPrintFormatChanged(string format)
        {
            // Color format shows the OCR and color layers. The mono-printer format shows the color
            // and mono layers. Both OCR formats collapse all three, and an unknown format leaves
            // them as they were.
            base.OnPrintFormatChanged(format);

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

        public override System.Collections.Generic.IEnumerable<PrintPage> Contents
        {
            get
            {
                // Always the single color page, whatever the print format; the format only changes
                // which layers are visible.
                return new PrintStaticPage[]
                {
                    this.W_FudosanPage2Color
                };
            }
        }
    }
}
