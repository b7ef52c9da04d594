/*
 * Builds page 2 of the general-purpose statement and links it to W_IppanPage2Presenter, which
 * calls back into it through IW_IppanPage2. The constructor shares the presenter's BindData object
 * with the static, input and mask layers, registers the input controls with a masking agent, and
 * attaches spotlights to the lightbox layer. Spotlights are built lazily by InitializeLightspots
 * and then registered in the container under the name "W_IppanPage2". Detail mode is driven
 * through the presenter: clicks and Escape publish a close request, and the returned
 * ShosaiCloseEvent calls ToggleMessage, which hides sosGrid. Print format changes switch which
 * form layers are visible and pick the operation log code.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Control.Converter;
using Obtato.Kaikei.Shotoku.Library.Control.Formula;
using Obtato.Kaikei.Shotoku.Library.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.ControlUtility;
using Obtato.Kaikei.Shotoku.Library.File.Validation;
using Obtato.Kaikei.Shotoku.Library.Global;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.Utility.Common;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CASCommon.Control.Helper;
using CASCommon.Control.Misc;
using Obtato.Kaikei.Shotoku.Data.ShushiUchiwakeSyoRIppan.Validation;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.Control;
using Obtato.Kaikei.Shotoku.Library.RetainingAssets;
using Obtato.Kaikei.Shotoku.Library.Toolkit.Special;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.ToolKit.Special;
using Obtato.Kaikei.Shotoku.Library.ToolKit.Validation;
using Obtato.Kaikei.Shotoku.Library.Toolkit.ZeroOut;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit.DataAssistant.KameiOkite;
using Obtato.Kaikei.Shotoku.Library.Toolkit.Notification;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Behaviors;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Regions;
using Obtato.Kaikei.Shotoku.Library.ToolKit.DataAssistant;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Page;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Parts;
using Obtato.CommonApp.Print.OutputDevice.Controls;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// W_IppanPage2.xaml の相互作用ロジック
    /// </summary>
    public partial class W_IppanPage2 : PageView, IW_IppanPage2
    {
        /// <summary>
        /// Presenter
        /// </summary>
        private W_IppanPage2Presenter _presenter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public W_IppanPage2(W_IppanPage2Presenter presenter, IEventAggregator ea)
            : base(ea, "W_Ippan")
        {
            // InitializeComponent must run before any of the named layers below are touched, since
            // they are created by the XAML.
            InitializeComponent();
            // The page itself is the DataContext for page-level bindings, while each layer gets
            // the data object separately below.
            this.DataContext = this;

            // Presenterの取得
            _presenter = presenter;
            // Page must be set before the ShowInfoEvent is published below, because the
            // presenter's handler calls Page.MakeShosaiOshirase.
            _presenter.Page = this;

            // 各レイヤーのデータバインド
            this.staticView.DataContext = _presenter.BindData;
            // The input and mask layers get the same object as the static layer, so a value typed
            // in the input layer is what the other layers show.
            this.inputView.DataContext = _presenter.BindData;
            // The mask layer gets the same data object, so it reflects the same values as the
            // input layer.
            this.maskView.DataContext = _presenter.BindData;

            // 遅延初期化子入りスポットライトホルダ
            this._initializeLightspots = new Action(InitializeLightspots);

            //入力レイヤーのアウトフォーカス時のページ参照プロパティをセット
            this.inputView.Page = this;

            //お知らせ項目を作成依頼
            ea.GetEvent<ShowInfoEvent>().Publish(ShowInfoState.Open);

            //入力レイヤー要素をライトボックスに登録
            var um = Utility.GetShotokuInputControls(this.inputView, true, false);
            // The controls gathered from the input layer are handed to the masking agent, so the
            // lightbox can mask them.
            var ma = new MaskingAgent(); ma.RegisterItems(um);
            // The lightbox needs the populated agent, so the registration on the previous line has
            // to come first.
            this.lightbox.Initialize(ma);

            // The lightbox is linked to the values of LightSpots, the same spotlight collection
            // that InitializeLightspots fills.
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);

            // When the page is hidden, the lightbox is turned off so that a highlight does not
            // stay on after leaving this page.
            this.IsVisibleChanged += (s, e) => { if ((bool)e.NewValue == false) LightBoxLayer.Lightoff(); } ;
            
        }

        /// <summary>
        /// 明細画面のズーム
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // The value is a percentage: 150 gives a scale of 1.5 on both axes. It is applied as a
            // LayoutTransform, so WPF measures the page again and scroll extents grow with it.
            this.SyushiUchiwakesyoPage2.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// 通常の入力情報レイヤーの表示状態を設定します（A4カラー表示）.
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // These are the same visibilities that OnPrintFormatChanged sets for "A4/横/カラー".
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 詳細お知らせメッセージの表示を行います.
        /// </summary>
        /// <param name="messages"></param>
        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages)
        {
            // The presenter is passed along with the messages, so the input layer can call back
            // into it.
            inputView.MakeShosaiOshirase(messages, _presenter);
        }

        /// <summary>
        /// 詳細お知らせメッセージの表示を切り替えます.
        /// </summary>
        public void ToggleMessage()
        {
            // The input layer's message display is toggled first, and then the detail mask is
            // opened or closed to match.
            inputView.ToggleMessage();

            // Only Collapsed counts as closed here; closing below sets Collapsed, so a second toggle
            // after closing reopens the mask.
            if (sosGrid.Visibility == Visibility.Collapsed)
            {
                OpenShosaiMask();
            }
            else
            {
                // Closing collapses the grid and removes its focusability, so it no longer
                // captures keys through sosGrid_KeyDown.
                sosGrid.Visibility = Visibility.Collapsed;
                sosGrid.Focusable = false;

                // This undoes the Closable = false set in OpenShosaiMask, so the lightbox can be
                // closed again once detail mode ends.
                lightbox.Closable = true;
            }
        }

        /// <summary>
        /// 詳細マスクを開きます。
        /// </summary>
        public void OpenShosaiMask()
        {
            sosGrid.Visibility = Visibility.Visible;
            // sosGrid is made focusable so that it can receive the keys handled in
            // sosGrid_KeyDown.
            sosGrid.Focusable = true;

            // While detail mode is open the lightbox cannot be closed on its own; only the detail
            // close path (ToggleMessage) sets Closable back to true.
            lightbox.Closable = false;
        }

        /// <summary>
        /// 対象の Window への参照を返します。
        /// </summary>
        /// <returns>Windowへの参照</returns>
        public Window GetWindow()
        {
            // Returns the Window that hosts this page, as given by the base class.
            return base.GetParentWindow();
        }

        /// <summary>
        /// ページ上のスポットライト要素を定義し、
        /// ディクショナリに格納します。
        /// </summary>
        private void InitializeLightspots()
        {
            // The field now points to a no-op, so any later call through _initializeLightspots
            // returns at once and the spotlights are added only once.
            this._initializeLightspots = () => { return; };

            // The list is resolved from the container by the name "W_IppanPage2"; the filled list
            // is registered back under the same name at the end.
            this._lightSpots =_presenter.Container.Resolve<NaviSpotlist>("W_IppanPage2");

            // Each Rect is (x, y, width, height) in the target element's coordinates; this one
            // starts at (38, 356) and is 1012 wide and 244 high. This NAVI spot adds no
            // highlighted controls.
            var msk = new Spotlight("NAVI_減価償却費",this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(38, 356, 1012, 244));
            this._lightSpots.Add(msk.Name, msk);

            // The NAVI spots for the sales and purchase details are anchored to inputView rather
            // than to the whole page element.
            msk = new Spotlight("NAVI_売上_収入_金額の明細",this.inputView);
            msk.AddHighlight(new Rect(38, 15, 718, 185));
            msk.HighlightedControls.AddRange(this.inputView.売上収入金額の明細.GetShotokuInputControls(true)); 
            this._lightSpots.Add(msk.Name, msk);

            msk = new Spotlight("NAVI_仕入金額の明細",this.inputView);
            msk.AddHighlight(new Rect(38, 184, 718, 187));
            msk.HighlightedControls.AddRange(this.inputView.仕入金額の明細.GetShotokuInputControls(true)); 
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：本年分の普通償却費", this.SyushiUchiwakesyoPage2);
            // The OSHIRASE spots pair a highlighted area of the page with the input controls of
            // one section, so a notification can point at both.
            msk.AddHighlight(new Rect(527, 368, 90, 223));
            msk.HighlightedControls.AddRange(this.inputView.償却費.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：売上(収入)金額の明細：登録番号（法人番号）", this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(418, 28, 188, 125));
            msk.HighlightedControls.AddRange(this.inputView.売上収入金額の明細_登録番号.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：仕入金額の明細：登録番号（法人番号）", this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(418, 200, 188, 125));
            msk.HighlightedControls.AddRange(this.inputView.仕入金額の明細_登録番号.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：本年中における特殊事情", this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(752, 80, 296, 292));
            msk.HighlightedControls.AddRange(this.inputView.本年中における特殊事情.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：減価償却費の計算", this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(42, 355, 1005, 252));
            msk.HighlightedControls.AddRange(this.inputView.差額バー_固定資産_決算額との差額.GetShotokuInputControls(true));
            // This spot also includes the controls inside the input layer's sosGrid, next to the
            // difference bar.
            msk.HighlightedControls.AddRange(this.inputView.sosGrid.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：地代家賃の内訳", this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(546,600, 502, 145));
            msk.HighlightedControls.AddRange(this.inputView.地代家賃の内訳.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            //お知らせ
            msk = new Spotlight("OSHIRASE_2ページ：利子割引料の内訳", this.SyushiUchiwakesyoPage2);
            msk.AddHighlight(new Rect(42,600, 500, 118 ));
            msk.HighlightedControls.AddRange(this.inputView.利子割引料の内訳.GetShotokuInputControls(true));
            this._lightSpots.Add(msk.Name, msk);

            // Once registered as an instance, later resolves of "W_IppanPage2" return this filled
            // list instead of building a new one.
            this._presenter.Container.RegisterInstance("W_IppanPage2", this._lightSpots);
            // The callback is only invoked if one was set, and it runs after every spot has been
            // added.
            if(this._lightSpots.LazyInitializeMessage!=null)
            this._lightSpots.LazyInitializeMessage();
        }

        /// <summary>
        /// ライトボックスレイヤー
        /// </summary>
        public override LightboxLayer LightBoxLayer { get { return this.lightbox; } }

        /// <summary>
        /// 詳細モードグリッドコンテナ
        /// </summary>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the detail grid only publishes a close request; the grid is hidden later,
            // when ShosaiCloseEvent for "W_Ippan" reaches the presenter and it calls
            // ToggleMessage.
            _presenter.PublishShosaiCloseRequestEvent();
        }

        /// <summary>
        /// 詳細モード、クローズハンドラ
        /// </summary>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape requests a close. The arrow keys and Tab are marked handled with no other
            // action, so focus cannot be moved out of the detail grid with them; other keys pass
            // through.
            switch (e.Key)
            {
                case Key.Escape:
                    this._presenter.PublishShosaiCloseRequestEvent();
                    e.Handled = true;
                    break;

                case Key.Right:
                case Key.Up:
                case Key.Tab:
                case Key.Left:
                case Key.Down:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 詳細モードライトボックス
        /// </summary>
        private void lightbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the lightbox is consumed only while the detail grid is visible; otherwise
            // it is left unhandled for the lightbox.
            if (sosGrid.IsVisible)
            {
                this._presenter.PublishShosaiCloseRequestEvent();
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// 印刷形式に応じた操作ログコードを取得します.
        /// </summary>
        /// <returns>印刷形式に対応した操作ログコード</returns>
        public override int OpeLogId
        {
            get
            {
                switch (this.PrintFormat)
                {
                    /*
                     注：帳票種類(2):「一般」,利用目的(4):「納税申告用」,
                     ページ/表裏(4):「2ページ/表」,用紙サイズ-向き(2)：「A4-横」,出力形式(2):「カラープリンタ用」
                     の場合、操作ログコードを801030102とする。
                     */
                    case "A4/横/カラー":
                        return 801030102;

                    /*
                     注：帳票種類(2):「一般」,利用目的(4):「納税申告用」,
                     ページ/表裏(4):「2ページ/表」,用紙サイズ-向き(2)：「A4-横」,出力形式(2):「モノクロプリンタ用」
                     の場合、操作ログコードを801030103とする。
                     */
                    case "A4/横/モノクロプリンター用":
                        return 801030103;

                    /*
                     注：帳票種類(2):「一般」,利用目的(4):「納税申告用」,
                     ページ/表裏(4):「2ページ/表」,用紙サイズ-向き(2)：「A4-横」,出力形式(2):「OCR対応(表題の年分非印刷)」
                     の場合、操作ログコードを801030104とする。
                     */
                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801030104;
                    // The OCR variant that prints the year in the title maps to 801030105, one
                    // above the variant that does not print it.
                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801030105;

                    // Any format string that is not listed, including null, gives 0.
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// 印刷形式の変更通知を受けて印刷に含める内容を変更します。
        /// </summary>
        /// <param name="format"></param>
        protected override void OnPrintFormatChanged(string format)
        {
            // The base class handles the change first, and then the layer visibilities are set for
            // the new format.
            base.OnPrintFormatChanged(format);
            switch (format)
            {
                case "A4/横/カラー":
                    this.ocrView.Visibility = Visibility.Visible;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Collapsed;
                    return;
                case "A4/横/モノクロプリンター用":
                    this.ocrView.Visibility = Visibility.Collapsed;
                    this.formColorView.Visibility = Visibility.Collapsed;
                    this.formMonoView.Visibility = Visibility.Visible;
                    return;
                case "A4/横/OCR用(表題の年分印刷なし)":
                // Both OCR variants collapse all three layers; a format not listed here returns
                // with the earlier visibilities left unchanged.
                case "A4/横/OCR用(表題の年分印刷あり)":
                    this.ocrView.Visibility = Visibility.Collapsed;
                    this.formColorView.Visibility = Visibility.Collapsed;
                    this.formMonoView.Visibility = Visibility.Collapsed;
                    return;
            }
        }

        /// <summary>
        /// 印刷モード
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            // The format is not read here: the result is always a one-element array holding
            // W_IppanPage2Color.
            get { return new PrintStaticPage[] { this.W_IppanPage2Color }; }
        }

    }
}
