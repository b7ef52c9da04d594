/*
 * A WPF page view for page 3 of the farm income statement that works through the presenter it
 * receives. The constructor hooks the presenter, the static layer and the input layer together. It
 * then builds a lightbox with a masking agent over the input controls and stores
 * InitializeLightspots in `_initializeLightspots` so the guide spotlights can be built later.
 * ToggleMessage and OpenShosaiMask switch `sosGrid` between a blocking overlay and hidden. Clicks
 * and key presses on that overlay ask the presenter to publish a close request. The print format
 * string chooses which form layers are visible and which operation log id is reported.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3
{
    /// <summary>
    /// 決算書の3ページを表示するページビューです。
    /// </summary>
    public partial class B_NogyoPage3 : PageView, IB_NogyoPage3
    {
        /// <summary>
        /// Set only in the constructor; every later handler goes through it to reach the container
        /// and to publish close requests.
        /// </summary>
        private B_NogyoPage3Presenter _presenter;

        /// <summary>
        /// <see cref="B_NogyoPage3" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="presenter">使用するプレゼンター。</param>
        /// <param name="ea">イベントアグリゲータ。<see cref="IEventAggregator" />。</param>
        public B_NogyoPage3(B_NogyoPage3Presenter presenter
            ,IEventAggregator ea)
            : base(ea, "B_Nogyo")
        {
            InitializeComponent();
            // XAML bindings on the page itself resolve against the page's own properties; each
            // layer's data context is set separately by its BindData.
            this.DataContext = this;

            _presenter = presenter;
            // Back-reference is set before the layers bind, so the presenter can call view methods
            // such as MakeShosaiOshirase or ToggleMessage.
            _presenter.Page = this;

            staticView.BindData(_presenter);
            inputView.BindData(_presenter);
            inputView.Page = this;


            // InitializeLightspots first swaps this delegate for a no-op, so the spotlight setup
            // runs at most once however often the delegate is invoked.
            _initializeLightspots = InitializeLightspots;
            // Published on every construction of the page, not only on first display.
            ea.GetEvent<ShowInfoEvent>().Publish(ShowInfoState.StayOn);

            var masker = new MaskingAgent();
            // The masking agent is filled with the input layer's controls and must be handed to
            // the lightbox before any spotlight list is linked.
            masker.RegisterItems(Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(masker);
            lightbox.LinkSpotlightList(LightSpots.Values);

            this.IsVisibleChanged += (sender, e) =>
            {
                // NewValue is false when the page stops being visible; turning the spotlight off
                // here keeps a highlight from staying on screen over another page.
                if (!(bool)e.NewValue)
                {
                    //スポットライトOFF
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        /// <summary>
        /// ページ表示倍率を変更します。
        /// </summary>
        /// <param name="value">実数。ページの表示倍率をさす数値。</param>
        public void Zoom(double value)
        {
            // The value is a percentage, so 150 gives a scale of 1.5 on both axes. LayoutTransform
            // is used, so layout and scroll sizes are measured again, which a RenderTransform
            // would not do.
            this.KessanshoPage3.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        #region 詳細お知らせコントロール
        /// <summary>
        /// 指定したメッセージで詳細お知らせを初期化します。
        /// </summary>
        /// <param name="messages">初期化する <see cref="お知らせ項目" />。</param>
        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages)
        {
            inputView.MakeShosaiOshirase(messages, _presenter);
        }
        #endregion

        #region IB_NogyoPage3 メンバー

        /// <summary>
        ///     お知らせ表示切替時にマスキングuserControlの表示切替をアナウンスする。
        ///     マスキングuserControl内のコールメソッド
        ///     詳細お知らせ実行ボタンCMが使用する。
        /// </summary>
        public void ToggleMessage()
        {
            inputView.ToggleMessage();
            // inputView toggles first. A collapsed `sosGrid` means the detail view was closed and
            // is now opening, so the mask goes up; otherwise the mask comes down.
            if (sosGrid.Visibility == Visibility.Collapsed)
            {
                // 詳細表示の場合は、本ページの領域以外との接触をブロックする
                OpenShosaiMask();
            }
            else
            {
                //非詳細の場合は、マスク解除
                this.sosGrid.Visibility = Visibility.Collapsed;
                this.sosGrid.Focusable = false;
                // Lets the lightbox be dismissed again now that the detail overlay is gone.
                this.lightbox.Closable = true;
            }
        }
        /// <summary>
        /// Made focusable so the overlay can receive key presses, which sosGrid_KeyDown filters;
        /// the lightbox cannot be closed while the overlay is up.
        /// </summary>
        public void OpenShosaiMask()
        {
            this.sosGrid.Visibility = Visibility.Visible;
            this.sosGrid.Focusable = true;
            this.lightbox.Closable = false;
        }
        #endregion

        /// <summary>
        /// この <see cref="B_NogyoPage3"/> をホストしている <see cref="Window"/> を取得します。
        /// </summary>
        /// <returns>現在表示されている <see cref="Window"/>。</returns>
        public Window GetWindow()
        {
            return this.GetParentWindow();
        }

        /// <summary>
        /// ページ表示時の既定の帳票の表示状態を設定します。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // Same layer states as the "A4/横/カラー" case in OnPrintFormatChanged.
            ocrView.Visibility = Visibility.Visible;
            formColorView.Visibility = Visibility.Visible;
            formMonoView.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// ナビゲーションで使用するガイド情報を初期化します。
        /// </summary>
        private void InitializeLightspots()
        {
            _initializeLightspots = () => { };
            // Resolves the named list from the container, fills it, and at the end registers the
            // same instance under the same name, so later resolves get the filled list.
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_NogyoPage3");
            // Each Spotlight gets a fixed rectangle in inputView coordinates. Some also get the
            // controls of one block, either as dynamic highlights or in HighlightedControls.
            var target = new Spotlight("NAVI_税理士弁護士等の報酬料金の内訳", inputView);
            target.AddHighlight(new Rect(679, 599, 324, 107));
            target.AddDynamicHighlight(Utility.GetShotokuInputControls(inputView.税理士弁護士等の報酬料金の内訳, true));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.税理士弁護士等の報酬料金の内訳, true));
            _lightSpots.Add(target.Name, target);

            target = new Spotlight("NAVI_減価償却費", inputView);
            target.AddHighlight(new Rect(41, 44, 962, 409));
            _lightSpots.Add(target.Name, target);

            target = new Spotlight("OSHIRASE_3ページ：本年分の普通償却費", inputView);
            target.AddHighlight(new Rect(511, 55, 89, 386));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.減価償却, true));
            _lightSpots.Add(target.Name, target);

            target = new Spotlight("OSHIRASE_3ページ：減価償却費の計算", inputView);
            target.AddHighlight(new Rect(41, 43, 964, 414));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.差額バー_固定資産_決算額との差額, true));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.sosGrid, true));
            _lightSpots.Add(target.Name, target);

            target = new Spotlight("OSHIRASE_3ページ：果樹・牛馬等の育成費用の計算", inputView);
            target.AddHighlight(new System.Windows.Rect(44, 451, 967, 169));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.BlockF, true));
            _lightSpots.Add(target.Name, target);

            target = new Spotlight("OSHIRASE_3ページ：地代・賃借料の内訳", inputView);
            target.AddHighlight(new System.Windows.Rect(50, 600, 322, 146));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.BlockG, true));
            _lightSpots.Add(target.Name, target);

            target = new Spotlight("OSHIRASE_3ページ：利子割引料の内訳", inputView);
            target.AddHighlight(new System.Windows.Rect(364, 600, 318, 146));
            target.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.BlockH, true));
            _lightSpots.Add(target.Name, target);

            // Registered only after all seven spotlights are added.
            this._presenter.Container.RegisterInstance<NaviSpotlist>("B_NogyoPage3", _lightSpots);

            // LazyInitialize中
            if (_lightSpots.LazyInitializeMessage != null)
                _lightSpots.LazyInitializeMessage();
        }

        /// <summary>
        /// この ユーザーコントロール を表示する画面のライトボックスレイヤーを取得します。
        /// </summary>
        public override Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
        {
            get
            {
                return this.lightbox;
            }
        }

        /// <summary>
        /// 現在の印刷フォーマットに対応する操作ログIDを取得します。
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Maps each known print format to a fixed log id. Any other string, including a
                // null or unset format, returns 0.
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

        /// <summary>
        /// 印刷時に使用するフォーマット(<see cref="PrintFormat"/>)が変わった時の処理を行います。
        /// </summary>
        /// <param name="format"><see cref="PrintFormat"/></param>
        protected override void OnPrintFormatChanged(string format)
        {
            // The base handler runs before the layer visibility is changed.
            base.OnPrintFormatChanged(format);
            // There is no default case, so an unknown format leaves the layer visibility as it
            // was.
            switch (format)
            {
                case "A4/横/カラー":
                    // 各帳票の表示設定
                    ocrView.Visibility = Visibility.Visible;
                    formColorView.Visibility = Visibility.Visible;
                    formMonoView.Visibility = Visibility.Hidden;
                    break;
                case "A4/横/モノクロプリンター用":
                    // 各帳票の表示設定
                    ocrView.Visibility = Visibility.Hidden;
                    formColorView.Visibility = Visibility.Visible;
                    formMonoView.Visibility = Visibility.Visible;
                    break;
                // Both OCR variants hide all three layers.
                case "A4/横/OCR用(表題の年分印刷なし)":
                case "A4/横/OCR用(表題の年分印刷あり)":
                    // 各帳票の表示設定
                    ocrView.Visibility = Visibility.Hidden;
                    formColorView.Visibility = Visibility.Hidden;
                    formMonoView.Visibility = Visibility.Hidden;
                    break;
            }

        }

        /// <summary>
        /// 印刷対象となる文書を <see cref="PrintPage" /> インスタンスのコレクションで取得する。
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // Whatever the print format, only the color static page is returned for printing.
                return new PrintStaticPage[] { this.B_NogyoPage3Color };
            }
        }

        #region 詳細お知らせ用

        /// <summary>
        /// Clicking the overlay does not hide it directly; it only asks the presenter to publish a
        /// close request.
        /// </summary>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _presenter.PublishShosaiCloseRequestEvent();
        }
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape requests a close. Arrow keys and Tab are swallowed so focus cannot leave the
            // overlay. Other keys pass through.
            switch (e.Key)
            {
                case Key.Escape:
                    _presenter.PublishShosaiCloseRequestEvent();
                    e.Handled = true;
                    break;
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Tab:
                    // 詳細表示中はフォーカス移動を抑止する
                    e.Handled = true;
                    break;
            }
        }

        private void lightbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks on the lightbox are consumed only while the detail overlay is showing;
            // otherwise they go on to normal lightbox handling.
            if (this.sosGrid.IsVisible)
            {
                _presenter.PublishShosaiCloseRequestEvent();
                e.Handled = true;
            }
        }

        #endregion

    }
}
