/*
 * Page 4 of the farm-income statement, built from stacked layers (static, input, color and mono
 * forms, OCR) under a lightbox. The constructor links page and presenter both ways, binds the
 * static and input layers to the presenter, prepares the lightbox mask over the input controls,
 * and switches the lightbox off whenever the page is hidden. Spotlights are built lazily:
 * InitializeLightspots swaps itself for a no-op, fills the list registered under "B_NogyoPage4",
 * then registers that list back in the container. The print format string drives both OpeLogId and
 * which layers are visible.
 */
#region using

using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.OutputDevice.Model;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View;
using Obtato.Kaikei.Shotoku.UIModules.Print.Model;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.ListView;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.Tabs;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.BindingValidator;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Mediator;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Repository;
using Obtato.Kaikei.Shotoku.Library.Models.Common;
using Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic;
using Obtato.Kaikei.Shotoku.Library.Service.ValueObject;
#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// 農業用青色申告決算書４ページ
    /// </summary>
    public partial class B_NogyoPage4 : PageView, IB_NogyoPage4
    {
        #region private

        B_NogyoPage4Presenter _presenter;

        #endregion

        #region タップ制コントロールからの委譲
        /// <summary>
        /// ビュー表示倍率を変更します
        /// </summary>
        /// <param name="value">倍率（100で100%）</param>
        public void Zoom(double value)
        {
            // Converts a percentage into a scale factor on both axes, e.g. 150 gives 1.5. Only
            // KessanshoPage4 is scaled, and a value of 0 would shrink it to nothing.
            this.KessanshoPage4.LayoutTransform = new ScaleTransform(value / 100d, value / 100d);
        }

        /// <summary>
        /// このユーザーコントロールを読み込んでいるウインドウを取得します
        /// </summary>
        /// <returns>親ウインドウ</returns>
        public Window GetWindow()
        {
            // Walks up from this control to the window that contains it.
            return this.GetParentWindow();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// プロパティ
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            // Exposes the lightbox defined in XAML so the view presenter can call Lightup on it.
            get { return this.lightbox; }
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// プロパティ
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Each known format maps to its own operation-log id; any other string, including
                // null, falls to the default 0.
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

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新規コンストラクタ
        /// </summary>
        public B_NogyoPage4(B_NogyoPage4Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Nogyo")
        {
            // Must precede everything below, since the layers and lightbox come from the XAML.
            this.InitializeComponent();
            // Bindings in the page's own XAML resolve against the page; the layers receive their
            // own context through BindData.
            this.DataContext = this;

            _presenter = presenter;
            // The presenter needs this back-reference before any zoom event arrives, because its
            // handler calls Page.Zoom.
            _presenter.Page = this;

            // データバインドします
            this.staticView.BindData(_presenter);
            // Both layers use the presenter as their data source; StaticLayer sets its DataContext
            // to the presenter's BindData.
            this.inputView.BindData(_presenter);

            // MEMO:Pageにも参照を渡しておきます。
            // 本Pageはボタンの配置にコード埋め込みによる絶対値指定のため
            // Zoom対応しきれないコードになります。
            // このコードの延命を図るため下記のような形にしてあります。
            this.inputView.Page = _presenter.Page;

            // Points the lazy-initialization delegate at InitializeLightspots; on its first run
            // that method replaces the delegate with an empty lambda.
            this._initializeLightspots = this.InitializeLightspots;

            //ライトボックスの概要設定
            MaskingAgent g = new MaskingAgent();
            // The mask is built from the input layer's controls, so lighting up a spot can mask
            // the inputs outside it.
            g.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            lightbox.Initialize(g);
            // Links the spotlights of this page to the lightbox.
            lightbox.LinkSpotlightList(this.LightSpots.Values);
            this.IsVisibleChanged += (sender, e) =>
            {
                if (!(bool)e.NewValue)
                {
                    // Turning the highlight off on hide keeps it from still showing when the page
                    // is displayed again.
                    LightBoxLayer.Lightoff();
                }
            };
        }


        #endregion

        #region Lazy初期化の対象

        private void InitializeLightspots()
        {
            // Swapped first, so any later or re-entrant call does nothing and the spotlights are
            // added only once.
            this._initializeLightspots = () =>
            {
                /* Lazy初期化の必要なし */
            };

            // 初期化
            this._lightSpots = new NaviSpotlist();
            // The list comes from the container under "B_NogyoPage4", so the spotlights below are
            // added to the list other code resolves under that name.
            this._lightSpots = this._presenter.Container.Resolve<NaviSpotlist>("B_NogyoPage4");

            // 本ページのスポットライト群オブジェクトを作成
            Spotlight spotLgt;

            // スポットライトの登録
            // スポットライトを照らすコントロールはいずれもinputViewの子オブジェクト
            // エリア矩形座標はinputView基準の位置

            // 本ページの「貸倒引当金繰入額の計算」オブジェクト
            spotLgt = new Spotlight("OSHIRASE_4ページ：貸倒引当金繰入額の計算", this.inputView);
            // The rectangle is x, y, width, height in inputView coordinates, covering 45 to 402
            // across and 58 to 243 down.
            spotLgt.AddHighlight(new Rect(45, 58, 357, 185));
            // Inputs inside BlockJ are the ones this spotlight highlights.
            spotLgt.HighlightedControls.AddRange(
                Utility.GetShotokuInputControls(this.inputView.BlockJ, true));
            // Keyed by the spotlight's name, which is the string the side-view event carries in
            // Parameter[2].
            this._lightSpots.Add(spotLgt.Name, spotLgt);

            // 本ページの「貸借対照表」オブジェクト
            spotLgt = new Spotlight("OSHIRASE_4ページ：貸借対照表", this.inputView);
            // Covers 403 to 707 across and 420 to 523 down.
            spotLgt.AddHighlight(new Rect(403, 420, 304, 103));
            spotLgt.HighlightedControls.AddRange(
                Utility.GetShotokuInputControls(this.inputView.固定資産, true));
            this._lightSpots.Add(spotLgt.Name, spotLgt);

            // DIに渡す設定
            this._presenter.Container.RegisterInstance("B_NogyoPage4", this._lightSpots);

            // ビューの初期化が終了した事をプレゼンターに伝達する
            if (this._lightSpots.LazyInitializeMessage != null)
            {
                // Lets whoever set LazyInitializeMessage on the shared list know that the
                // spotlights are ready.
                this._lightSpots.LazyInitializeMessage();
            }
            return;
        }
        #endregion


        #region オーバーライド
        protected override void OnPrintFormatChanged(string format)
        {
            // The base handling runs before the layer visibility is changed.
            base.OnPrintFormatChanged(format);

            // Color shows the OCR and color form layers. Mono printing shows both form layers
            // without OCR. Both OCR formats hide all three layers. Unknown formats leave the
            // layers unchanged.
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
                default:
                    break;
            }
        }

        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // Page 4 prints as a single page, B_NogyoPage4Color.
                return new[]
				{
		B_NogyoPage4Color
			};
            }
        }
        public object B_NogyoPage1Color { get; private set; }


        /// <summary>
        /// 各レイヤーを既定の表示状態に戻します
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // Matches the "A4/横/カラー" case of OnPrintFormatChanged.
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Hidden;
        }
        #endregion

    }
}
