/*
 * Code-behind for page 1. The constructor pairs the page with its injected presenter and points
 * the static, mask and input sub-views at the presenter's data. It also gives the lightbox a
 * masking agent that covers the input controls. The spotlights are built once, by
 * InitializeLightspots, and put back into the Unity container. The print format string controls
 * three things here: which overlay views are visible, which operation log id is reported, and
 * nothing about Contents, which is always the same single page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1
{
    /// <summary>
    /// W_FudosanPage1.xaml の相互作用ロジック
    /// </summary>
    public partial class W_FudosanPage1 : PageView, IW_FudosanPage1
    {
        W_FudosanPage1Presenter _presenter;


        public W_FudosanPage1(W_FudosanPage1Presenter presenter, IEventAggregator ea) : base(ea, "W_Fudosan")
        {
            InitializeComponent();

            // Bindings in this page's own XAML resolve against the page itself, while the
            // sub-views below are given their own data.
            this.DataContext = this;

            // プレゼンターの初期化
            _presenter = presenter;
            // The presenter's zoom handler calls Page.Zoom, so this back-reference must be set
            // before the presenter receives a non-print zoom event.
            _presenter.Page = this;

            // 静的データの連動
            this.staticView.DataContext = _presenter.BindData;

            // マスクコントロールの連動
            this.maskView.BindData(_presenter);

            // 入力コントロールと連動
            this.inputView.BindData(_presenter);
            this.inputView.Page = this;

            // ライトスポットの登録
            _initializeLightspots = InitializeLightspots;
            // Only the delegate is stored at this point, and the spotlights are created on its
            // first call. The input controls gathered from inputView are registered with the
            // masking agent before the agent is handed to the lightbox.
            var ms = new MaskingAgent();
            ms.RegisterItems(Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(ms);
            lightbox.LinkSpotlightList(LightSpots.Values);

            // 表示状態の変更
            this.IsVisibleChanged += (sender, e) =>
            {
                // ライトボックスが表示中なら消灯する
                if (!(e.NewValue is bool)) return;
                // The type check guards the cast. Only a change to hidden turns the lightbox off,
                // and becoming visible does nothing.
                bool nv = (bool)e.NewValue;
                if (!nv) LightBoxLayer.Lightoff();
            };
        }

        // FE_新・不動産所得に対応
        public void Zoom(double value)
        {
            // The value is a percentage, so 150 gives a scale of 1.5 on both axes and 100 restores
            // natural size. LayoutTransform makes the surrounding layout re-measure to the scaled
            // size.
            KessanshoPage1.LayoutTransform = new ScaleTransform(value / 100.0, value / 100.0);
        }

        // 親ウィンドウの取得
        public Window GetWindow()
        {
            return this.GetParentWindow();
        }

        // FE_新・不動産所得用に対応
        public override void SetDefaultVisibility()
        {
            // Matches the "A4/横/カラー" branch of OnPrintFormatChanged.
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Collapsed;
        }

        // ライトスポットを初期化する
        private void InitializeLightspots()
        {
            // 再度の呼び出しを防ぐ
            _initializeLightspots = () => { };
            // インスタンスの解決
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>("W_FudosanPage1");
            // インスタンスに対してライトスポットを追加していく

            // 20100622_07 別表一に対応
            // 別表一ボタン
            var ls = new Spotlight("NAVI_別表1", KessanshoPage1);
            // Each Rect is (x, y, width, height), with the sums kept as written. For example, this
            // one starts at the origin and is 1056 wide and 230 high.
            ls.AddHighlight(new Rect(0, 0, 880.0 + 176.0, 173.0 + 57.0));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.別表1, true));
            // Each spotlight is stored under its own Name, and every name added in this method is
            // distinct.
            _lightSpots.Add(ls.Name, ls);

            // 専従者控除
            ls = new Spotlight("NAVI_専従者控除", KessanshoPage1);
            ls.AddHighlight(new Rect(25, 468.0 + 156.0, 355, 30 + 10));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.専従者控除, true));
            _lightSpots.Add(ls.Name, ls);

            // 事業専従者の氏名等
            ls = new Spotlight("NAVI_事業専従者の氏名等", KessanshoPage1);
            ls.AddHighlight(new Rect(805, 399+ 134, 229.1, 120));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.事業専従者の氏名等, true));
            _lightSpots.Add(ls.Name, ls);


            // お知らせ
            // 専従者控除
            var msg = new Spotlight("OSHIRASE_1ページ：専従者控除", KessanshoPage1);
            // This targets the same 専従者控除 controls as the NAVI spotlight, but its rectangle starts
            // at y 625 instead of 624.
            msg.AddHighlight(new Rect(25, 468 + 157, 355, 30+10));
            msg.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.専従者控除, true));
            _lightSpots.Add(msg.Name, msg);

            // 減価償却費
            msg = new Spotlight("OSHIRASE_1ページ：減価償却費", KessanshoPage1);
            msg.AddHighlight(new Rect(38, 261+87, 342, 30+10));
            // 勘定科目 is appended so that the account control is highlighted along with the 減価償却費
            // inputs.
            msg.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.減価償却費, true).Concat(new FrameworkElement[] { inputView.勘定科目 }));
            _lightSpots.Add(msg.Name, msg);

            // 不動産所得の収入の内訳
            msg = new Spotlight("OSHIRASE_1ページ：不動産所得の収入の内訳", KessanshoPage1);
            msg.AddHighlight(new Rect(378, 154+51, 659, 258+86));
            msg.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.不動産収入の内訳, true));
            _lightSpots.Add(msg.Name, msg);

            // 給料賃金の内訳
            msg = new Spotlight("OSHIRASE_1ページ：給料賃金の内訳", KessanshoPage1);
            // The height works out to 100 + 71 + 34 = 205.
            msg.AddHighlight(new Rect(381, 398+133, 431, 100+71+34));
            msg.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.給料賃金の内訳, true));
            _lightSpots.Add(msg.Name, msg);

            // ライトスポットの再登録
            _presenter.Container.RegisterInstance("W_FudosanPage1", _lightSpots);
            // The list is registered under the same name it was resolved by, so later Unity
            // resolves of "W_FudosanPage1" return this filled list. LazyInitializeMessage, when
            // set, runs only after every spotlight has been added.
            if (_lightSpots.LazyInitializeMessage != null)
                _lightSpots.LazyInitializeMessage();
            return;
        }

        // ライトボックスレイヤー
        public override LightboxLayer LightBoxLayer
        {
            get { return lightbox; }
        }

        public override int OpeLogId
        {
            get
            {
                // Any format string other than the four listed yields 0.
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
            base.OnPrintFormatChanged(format);
            // There is no default branch, so an unrecognized format leaves all three visibilities
            // as they were. Both OCR formats hide all three overlays.
            switch(format)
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

        public override IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents {
            get {
                // This returns the same one page whatever PrintFormat is.
                return new[]{ W_FudosanPage1Color };
            }
        }
    }
}
