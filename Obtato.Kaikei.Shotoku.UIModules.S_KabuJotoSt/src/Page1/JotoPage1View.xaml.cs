/*
 * Code-behind for a printable form page that feeds one presenter's bound data into its input,
 * static and mask layers and manages spotlight highlights over the paper. The constructor links
 * presenter and page both ways, binds each layer, registers input controls with a masking agent
 * for the lightbox, and stores InitializeLightspots in _initializeLightspots. That method swaps
 * itself for a no-op, builds the NaviSpotlist and registers it in the presenter's container.
 * SetHensyuOshiraseItem later rebuilds one named spotlight in that same list from a flag string.
 * PrintFormat picks the operation-log id, and the color page is the only print content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.UIModules.ShoriWindow;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Enums;
using Obtato.Kaikei.Shotoku.UIModules.Base.PageList;
using Obtato.Kaikei.Shotoku.Library.ToolKit.FormSwicher;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    /// <summary>
    /// JotoPage1View.xaml の相互作用ロジック
    /// </summary>
    public partial class JotoPage1View : PageView, IJotoPage1View
    {

        /// <summary>
        /// Presenter shared by this page and all three layers; it receives a back-reference to the
        /// page in the constructor.
        /// </summary>
        JotoPage1PagePresenter _presenter;
        /// <summary>
        /// ナビを取得
        /// </summary>
        public NaviLayer NaviLayer
        {
            get { return naviView; }
        }
        /// <summary>
        /// フォームレイヤを参照する
        /// </summary>
        public FormLayer FormView
        {
            get { return this.formView; }
        }
        /// <summary>
        /// Lower-case alias for the same JotoPage1ViewColor element that Contents returns for
        /// printing.
        /// </summary>
        public PrintStaticPage jotoPage1ViewColor
        {
            get { return this.JotoPage1ViewColor; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JotoPage1View(JotoPage1PagePresenter presenter, IEventAggregator ea)
            : base(ea, "ShinkokuJoto")
        {
            InitializeComponent();

            // The page itself is the binding source here, while the static and mask layers bind to
            // the presenter's BindData instead.
            DataContext = this;
            this._presenter = presenter;
            // Two-way link: the presenter can reach this page's members, such as FormView and
            // NaviLayer.
            this._presenter.Page = this;

            //レイヤにデータをセットする
            inputView.Page = this;
            // inputView gets the page reference before its BindData call, and all three layers
            // share the same presenter.
            inputView.BindData(this._presenter);
            staticView.BindData(this._presenter);
            maskView.BindData(this._presenter);

            // Only a reference is stored here; the spotlight list is built when this delegate is
            // invoked.
            this._initializeLightspots = InitializeLightspots;


            // マスキングエージェントにスポット機能付きコントロールを登録する
            var agent = new MaskingAgent();
            agent.RegisterItems(inputView.GetShotokuInputControls(true, false));
            // ライトボックスを初期化する
            lightbox.Initialize(agent);
            // ライトボックスにスポット機能を登録する
            lightbox.LinkSpotlightList(LightSpots.Values);

            // レイヤーを閉じたら暗転を強制解除
            this.IsVisibleChanged += (sender, e) =>
            {
                // Only the change to hidden acts, so becoming visible leaves the lightbox state as
                // it is.
                if ((bool)e.NewValue == false)
                {
                    // ライトボックスを明転させる
                    LightBoxLayer.Lightoff();
                }
            };
        }

        #region イベントハンドラ

        /// <summary>
        /// Zoom値設定
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // value is a percentage, so 150 scales both axes by 1.5 and 100 restores normal size.
            // As a LayoutTransform, it changes the measured size of JotoPage1 as well as how it is
            // drawn.
            this.JotoPage1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }
        /// <summary>
        /// どうぐばこテーブル作成用。親ウィンドウを取得する。
        /// </summary>
        /// <returns>親ウィンドウを返す</returns>
        public Window GetWindow()
        {
            return GetParentWindow();
        }

        #endregion

        #region VIEW作成処理
        /// <summary>
        /// 既定の表示状態を設定する
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // Only the form layer is forced visible; the other layers keep their current
            // visibility.
            this.formView.Visibility = Visibility.Visible;
        }
        #endregion

        /// <summary>
        /// ライトボックス管理クラスを初期化する。
        /// </summary>
        void InitializeLightspots()
        {
            // Replacing the delegate with a no-op means any later invocation neither rebuilds the
            // list nor registers it in the container again.
            this._initializeLightspots = () => { };

            this._lightSpots = new NaviSpotlist();

            //テキストボックスのスポットライト
            Action<string, Rect, IEnumerable<FrameworkElement>> Spot = (name, rect, element) =>
            {
                // Helper: each spotlight gets a fixed rectangle on Paper plus a dynamic highlight
                // for every given control, and it is stored under its name.
                var spot = new Spotlight(name, this.Paper);
                spot.AddHighlight(rect);
                spot.HighlightedControls.AddRange(element);
                foreach (FrameworkElement item in element)
                {
                    spot.AddDynamicHighlight(item);
                }
                this._lightSpots.Add(name, spot);
            };
            // Rectangle values are in the Paper's coordinates: origin (518, 909), size 236 × 62.
            Spot("OSHIRASE_1面：「特例適用条文」", new Rect(518, 909, 236, 62), inputView.特例適用条文.GetShotokuInputControls(true));

            // 容器にスポットライトリストを登録する
            this._presenter.Container.RegisterInstance("ShinkokuJotoPage1", _lightSpots);

        }

        /// <summary>
        /// 集計欄編集画面 編集項目操作ボタンが押された場合、 該当する項目にスポットを当てる
        /// </summary>
        /// <param name="paramerter"></param>
        public void SetHensyuOshiraseItem(string paramerter)
        {
            // Each of the first seven characters is a flag, where "1" adds the matching field's
            // highlight. A string with no "1" or shorter than 7 returns early and leaves any
            // previous spotlight in place, and characters after index 6 are read by no flag. A
            // null parameter throws on IndexOf. _lightSpots must already exist, so
            // InitializeLightspots has to have run first.
            if (paramerter.IndexOf('1') == -1 || paramerter.Length < 7)
            {
                return;
            }

            // Dropping the old entry lets the Add at the end store the rebuilt spotlight under the
            // same key.
            if (this._lightSpots.ContainsKey("OSHIRASE_株式等に係る譲渡所得等の金額の計算明細書：1面"))
            {
                this._lightSpots.Remove("OSHIRASE_株式等に係る譲渡所得等の金額の計算明細書：1面");
            }

            var spot = new Spotlight("OSHIRASE_株式等に係る譲渡所得等の金額の計算明細書：1面", this.Paper);

            //譲渡所得総額
            if (paramerter.Substring(0, 1) == "1")
            {
                // Indices 0–5 come in pairs: an even index highlights the left column (x 291), and
                // the odd index after it highlights the right column (x 516) on the same row. For
                // example, "1010000" lights the left cells at y 415 and y 525.
                spot.AddHighlight(new Rect(291, 415, 240, 52));
                spot.AddDynamicHighlight(inputView.numBox_収入金額_譲渡_未公開分);
                spot.AddDynamicHighlight(this.inputView.checkBox_収入金額_譲渡_未公開分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_収入金額_譲渡_未公開分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_収入金額_譲渡_未公開分,
                        inputView.checkBox_収入金額_譲渡_未公開分
                });
            }

            if (paramerter.Substring(1, 1) == "1")
            {
                spot.AddHighlight(new Rect(516, 415, 240, 52));
                spot.AddDynamicHighlight(inputView.numBox_収入金額_譲渡_上場分);
                spot.AddDynamicHighlight(this.inputView.checkBox_収入金額_譲渡_上場分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_収入金額_譲渡_上場分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_収入金額_譲渡_上場分,
                        inputView.checkBox_収入金額_譲渡_上場分
                });
            }

            //取得費総額
            if (paramerter.Substring(2, 1) == "1")
            {
                spot.AddHighlight(new Rect(291, 525, 240, 52));
                spot.AddDynamicHighlight(inputView.numBox_必要経費又は譲渡に要した費用等_取得費_未公開分);
                spot.AddDynamicHighlight(this.inputView.checkBox_必要経費又は譲渡に要した費用等_取得費_未公開分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_必要経費又は譲渡に要した費用等_取得費_未公開分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_必要経費又は譲渡に要した費用等_取得費_未公開分,
                        inputView.checkBox_必要経費又は譲渡に要した費用等_取得費_未公開分
                });
            }

            if (paramerter.Substring(3, 1) == "1")
            {
                spot.AddHighlight(new Rect(516, 525, 240, 52));
                spot.AddDynamicHighlight(inputView.numBox_必要経費又は譲渡に要した費用等_取得費_上場分);
                spot.AddDynamicHighlight(this.inputView.checkBox_必要経費又は譲渡に要した費用等_取得費_上場分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_必要経費又は譲渡に要した費用等_取得費_上場分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_必要経費又は譲渡に要した費用等_取得費_上場分,
                        inputView.checkBox_必要経費又は譲渡に要した費用等_取得費_上場分
                });
            }

            if (paramerter.Substring(4, 1) == "1")
            {
                spot.AddHighlight(new Rect(291, 562, 240, 46));
                spot.AddDynamicHighlight(inputView.numBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分);
                spot.AddDynamicHighlight(this.inputView.checkBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分,
                        inputView.checkBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分
                });
            }

            if (paramerter.Substring(5, 1) == "1")
            {
                spot.AddHighlight(new Rect(516, 562, 240, 46));
                spot.AddDynamicHighlight(inputView.numBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分);
                spot.AddDynamicHighlight(this.inputView.checkBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分,
                        inputView.checkBox_必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分
                });
            }

            //損失額
            // ※P6コメント　損失の金額_未上場分がないには注意
            if (paramerter.Substring(6, 1) == "1")
            {
                // Flag 6 adds a single right-column rectangle at (516, 822).
                spot.AddHighlight(new Rect(516, 822, 240, 52));
                spot.AddDynamicHighlight(inputView.numBox_損失の金額_上場分);
                spot.AddDynamicHighlight(this.inputView.checkBox_損失の金額_上場分.GetShotokuInputControls(true));
                spot.HighlightedControls.Add(inputView.numBox_損失の金額_上場分);
                spot.HighlightedControls.AddRange(new FrameworkElement[]{
                        inputView.numBox_損失の金額_上場分,
                        inputView.checkBox_損失の金額_上場分
                });
            }


            // The spotlight is added even when none of the first seven flags is "1". For example,
            // "00000001" passes the guard through its trailing "1" and replaces the old entry with
            // a spotlight that has no highlights.
            this._lightSpots.Add(spot.Name, spot);
        }

        #region IPageView メンバ

        /// <summary>
        /// ライトボックスレイヤーを取得する。
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }

        /// <summary>
        /// 操作ログ集計用ログ出力処理 Idの取得
        /// </summary>
        public override Int32 OpeLogId
        {
            get
            {
                // Matching is by exact string. Each known format uses the same first argument with
                // 2, 3 or 4, and any other value, including null, returns 0.
                switch (this.PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8001901, 2);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8001901, 3);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8001901, 4);
                    default:
                        return 0;
                }
            }
        }

        #endregion

        #region IPagePrintable メンバ

      
        /// <summary>
        /// 帳票を表すパーツを取得
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // Printing always yields just the color page; PrintFormat does not change this
                // list.
                return new PrintStaticPage[] { JotoPage1ViewColor };
            }
        }

        #endregion
    }
}
