/*
 * Shows page three of form B as a WPF page made of stacked layers, with a lightbox that dims the
 * paper around named spotlight regions. The constructor links the presenter and the child layers
 * to this page, then builds a masking agent over the input controls and links the lightbox to the
 * spotlight list. InitializeLightspots fills a container-held spotlight list once.
 * SetHensyuOshiraseItem adds or replaces one combined spotlight, chosen by a string of flags. A
 * print format change switches which form layer is visible, and the format also picks the
 * operation log ID.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    /// <summary>
    /// 申告書Ｂ第三表を表します。
    /// </summary>
    public partial class KakuteiBPage3 : PageView, IKakuteiBPage3
    {
        /// <summary>
        /// <see cref="KakuteiBPage3Presenter"/> オブジェクトを保持するフィールドです。
        /// </summary>
        private KakuteiBPage3Presenter _presenter;
        /// <summary>
        /// <see cref="KakuteiBPage3Presenter"/>オブジェクトを指定して、
        /// <see cref="Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3.KakuteiBPage3"/>
        /// オブジェクトを初期化する。
        /// </summary>
        /// <param name="presenter">表パネルのプレゼンター。</param>
        public KakuteiBPage3(KakuteiBPage3Presenter presenter,IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            InitializeComponent();

            // Binding paths in this page's own XAML resolve against the page itself, not against
            // the data model.
            this.DataContext = this;
            _presenter = presenter;
            // The presenter keeps this page so that its zoom handler can call Zoom, which is why
            // Page is set here before any zoom event can reach it.
            _presenter.Page = this;
            inputView.Page = this;

            // Each layer receives the same presenter; MaskLayer, for one, takes the presenter's
            // BindData model as its data context.
            inputView.BindData(_presenter);
            staticView.BindData(_presenter);

            maskView.BindData(_presenter);

            // 注意：IDを間違わないように☆
            _initializeLightspots = InitializeLightspots;
            // The lightbox is built over a masking agent that holds the page's input controls, and
            // is then linked to the current values of LightSpots.
            var ms = new MaskingAgent();
            ms.RegisterItems(inputView.GetShotokuInputControls(true));
            lightbox.Initialize(ms);
            lightbox.LinkSpotlightList(this.LightSpots.Values);

            // Whenever the page becomes hidden, the lightbox is switched off; becoming visible
            // again does not switch it on.
            this.IsVisibleChanged += (sender, e) => { if ((bool)e.NewValue == false) { LightBoxLayer.Lightoff(); } };
        }

        /// <summary>
        /// 倍率を適用する。
        /// </summary>
        public void Zoom(double value)
        {
            // The value is a percentage: 150 gives a uniform scale of 1.5, and 100 leaves the page
            // at its natural size. LayoutTransform makes the surrounding layout resize along with
            // the page.
            this.Shinkoku3.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// このビューを含むウィンドウを返します。
        /// </summary>
        public Window GetWindow()
        {
            return this.GetParentWindow();
        }


        /// <summary>
        /// アプリ起動時のデフォルトの帳票レイヤー表示設定。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // Matches the colour case of OnPrintFormatChanged, except that staticView is left as
            // it is.
            formView.Visibility = Visibility.Visible;
            formOCRMonochromeView.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// 描画位置に合わせて補正したスポット矩形を取得する。
        /// </summary>
        private Rect AfterRenderTransform(double x, double y, double width, double hight)
        {
            // Maps a rectangle given in form coordinates onto the paper. x and y are scaled and
            // shifted, and each size gets the scale value plus 8 added. For (91.52, 242.72,
            // 287.52, 115.20): left = 91.52 × 1.003748 + 12.218 − 3 ≈ 101.08; top = 242.72 ×
            // 1.003971 + 9.178 − 4 ≈ 248.86; width = 287.52 + 1.003748 + 8 ≈ 296.52; height =
            // 115.20 + 1.003971 + 8 ≈ 124.20.
            double left = 12.218;
            double top = 9.178;
            double widthScale = 1.003747985;
            double hightScale = 1.003970546;
            return new Rect(x * widthScale + left - 3, y * hightScale + top - 4, width + widthScale + 8, hight + hightScale + 8);
        }

        /// <summary>
        /// 各スポット情報登録処理。
        /// </summary>
        private void InitializeLightspots()
        {
            // The delegate is replaced with a no-op first, so any later call through
            // _initializeLightspots does nothing and the spots are registered only once per page
            // instance.
            _initializeLightspots = () => { };
            // The list is resolved under the name "KakuteiBPage3", filled here, and registered
            // back under the same name at the end.
            _lightSpots = this._presenter.Container.Resolve<NaviSpotlist>("KakuteiBPage3");
            // Builds a spotlight on the paper with one highlight rectangle and a list of controls,
            // and adds it to the list under its name.
            var add = new Action<string, Rect, List<FrameworkElement>>((name, rect, element) =>
            {
                Spotlight sl = new Spotlight(name, this.Paper);
                sl.AddHighlight(rect);
                sl.HighlightedControls.AddRange(element);
                _lightSpots.Add(name, sl);
            });

            // This spot needs two control groups, so it is built by hand instead of through add.
            Spotlight all = new Spotlight("OSHIRASE_第三表：特例適用条文", this.Paper);
            all.AddHighlight(AfterRenderTransform(389.92, 114.72, 333.6, 103.04));
            all.HighlightedControls.AddRange(inputView.特例適用条文.GetShotokuInputControls(true));
            all.HighlightedControls.AddRange(inputView.特例適用条文2.GetShotokuInputControls(true));
            _lightSpots.Add(all.Name, all);

            // Each remaining spot pairs one mapped rectangle with the input controls of one block.
            add("OSHIRASE_第三表：収入金額：分離課税", AfterRenderTransform(91.52, 242.72, 287.52, 115.20), inputView.収入金額_分離課税.GetShotokuInputControls(true));
            add("OSHIRASE_第三表：所得金額：分離課税", AfterRenderTransform(91.52, 498.88, 287.52, 115.20), inputView.所得金額_分離課税.GetShotokuInputControls(true));
            add("OSHIRASE_第三表：分離課税の短期・長期譲渡所得に関する事項", AfterRenderTransform(389.92, 576.96, 333.6, 158.88), inputView.分離課税_短期長期.GetShotokuInputControls(true));
            add("OSHIRASE_第三表：所得金額：山林", AfterRenderTransform(68.16, 707.84, 310.88, 22.72), inputView.所得金額_山林.GetShotokuInputControls(true));
            add("OSHIRASE_第三表：所得金額：退職", AfterRenderTransform(68.16, 731.04, 310.88, 22.08), inputView.所得金額_退職.GetShotokuInputControls(true));
            add("OSHIRASE_第三表：税金の計算：税額：(85)対応分", AfterRenderTransform(436.00, 381.92, 287.52, 22.56), inputView.税金の計算_税額71対応分.GetShotokuInputControls(true));
            add("OSHIRASE_第三表：税金の計算：税額：(86)対応分", AfterRenderTransform(436.00, 405.12, 287.52, 22.72), inputView.税金の計算_税額72対応分.GetShotokuInputControls(true));
            // The list's deferred message callback runs only after all spots exist, and only when
            // one has been set.
            if (_lightSpots.LazyInitializeMessage != null)
            {
                _lightSpots.LazyInitializeMessage();
            }

            // Registering the filled list as an instance makes later named resolves return this
            // same list.
            _presenter.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage3", _lightSpots);
        }

        /// <summary>
        /// 編集お知らせ情報設定処理。
        /// </summary>
        public void SetHensyuOshiraseItem(string paramerter)
        {
            // The flag string needs at least 15 characters and at least one '1'; otherwise nothing
            // changes, and an existing spot is kept. Position i, from 0 to 14, switches on one
            // region. Any character other than '1' leaves a region off, and characters past index
            // 14 are ignored. For "010000000000001", only the regions for flags 1 and 14 go into
            // the single spot.
            if (paramerter.IndexOf('1') == -1 || paramerter.Length < 15) { return; }
            // An existing spot of this name is dropped, so the new one replaces it instead of
            // being added a second time under the same key.
            if (this._lightSpots.ContainsKey("OSHIRASE_第三表")) { this._lightSpots.Remove("OSHIRASE_第三表"); }
            Spotlight sl = new Spotlight("OSHIRASE_第三表", this.Paper);
            if (paramerter.Substring(0, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(389.92, 114.72, 333.6, 103.04));
                sl.HighlightedControls.AddRange(inputView.特例適用条文.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(inputView.特例適用条文2.GetShotokuInputControls(true));
            }
            // Flags 1 to 10 each add one row: a mapped rectangle, the row's checkbox as a dynamic
            // highlight, and its number box and checkbox as highlighted controls.
            if (paramerter.Substring(1, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(91.52, 358.72, 287.52, 22.56));
                sl.AddDynamicHighlight(inputView.checkBox_チ収入金額_分離課税_株式等の譲渡_未公開分.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_チ収入金額_分離課税_株式等の譲渡_未公開分, inputView.checkBox_チ収入金額_分離課税_株式等の譲渡_未公開分 });
            }
            if (paramerter.Substring(2, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(91.52, 381.92, 287.52, 22.56));
                sl.AddDynamicHighlight(inputView.checkBox_ツ収入金額_分離課税_株式等の譲渡_上場分.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_ツ収入金額_分離課税_株式等の譲渡_上場分, inputView.checkBox_ツ収入金額_分離課税_株式等の譲渡_上場分 });
            }
            if (paramerter.Substring(3, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(91.52, 614.72, 287.52, 22.56));
                sl.AddDynamicHighlight(inputView.checkBox_所得金額_分離課税_株式等の譲渡_未公開分.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_所得金額_分離課税_株式等の譲渡_未公開分, inputView.checkBox_所得金額_分離課税_株式等の譲渡_未公開分 });
            }
            if (paramerter.Substring(4, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(91.52, 638.64, 287.52, 22.56));
                sl.AddDynamicHighlight(inputView.checkBox_所得金額_分離課税_株式等の譲渡_上場分.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_所得金額_分離課税_株式等の譲渡_上場分, inputView.checkBox_所得金額_分離課税_株式等の譲渡_上場分 });
            }
            if (paramerter.Substring(5, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(436.00, 242.72, 287.52, 22.72));
                sl.AddDynamicHighlight(inputView.checkBox_税金の計算_税額_対応分_73.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_税金の計算_税額_対応分_73, inputView.checkBox_税金の計算_税額_対応分_73 });
            }
            if (paramerter.Substring(6, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(436.00, 263.44, 287.52, 22.72));
                sl.AddDynamicHighlight(inputView.checkBox_税金の計算_税額_対応分_74.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_税金の計算_税額_対応分_74, inputView.checkBox_税金の計算_税額_対応分_74 });
            }
            if (paramerter.Substring(7, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(436.00, 288.80, 287.52, 22.72));
                sl.AddDynamicHighlight(inputView.checkBox_税金の計算_税額_対応分_75.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_税金の計算_税額_対応分_75, inputView.checkBox_税金の計算_税額_対応分_75 });
            }
            if (paramerter.Substring(8, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(436.00, 312.00, 287.52, 22.72));
                sl.AddDynamicHighlight(inputView.checkBox_税金の計算_税額_対応分_76.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_税金の計算_税額_対応分_76, inputView.checkBox_税金の計算_税額_対応分_76 });
            }
            if (paramerter.Substring(9, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(436.00, 335.36, 287.52, 22.56));
                sl.AddDynamicHighlight(inputView.checkBox_税金の計算_税額_対応分_77.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_税金の計算_税額_対応分_77, inputView.checkBox_税金の計算_税額_対応分_77 });
            }
            if (paramerter.Substring(10, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(436.00, 358.56, 287.52, 22.72));
                // For this flag the same control group is both the dynamic highlight and the
                // highlighted controls.
                sl.AddDynamicHighlight(inputView.税金の計算_税額.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(inputView.税金の計算_税額.GetShotokuInputControls(true));
            }
            if (paramerter.Substring(11, 1) == "1")
            {
                // Flag 11 covers three whole blocks at once, each with its own rectangle and
                // control group.
                sl.AddHighlight(AfterRenderTransform(91.52, 242.72, 287.52, 115.36));
                sl.AddHighlight(AfterRenderTransform(91.52, 498.88, 287.52, 115.36));
                sl.AddHighlight(AfterRenderTransform(390.08, 576.96, 333.6, 158.88));
                sl.HighlightedControls.AddRange(inputView.収入金額_分離課税.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(inputView.所得金額_分離課税.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(inputView.分離課税_短期長期.GetShotokuInputControls(true));
            }
            if (paramerter.Substring(12, 1) == "1")
            {
                // Flag 12 follows the same row pattern, with a taller rectangle.
                sl.AddHighlight(AfterRenderTransform(390.08, 742.92, 333.6, 45.20));
                sl.AddDynamicHighlight(inputView.checkBox_上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(new FrameworkElement[]{inputView.numBox_上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額,
                    inputView.checkBox_上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額});
            }
            if (paramerter.Substring(13, 1) == "1")
            {
                // Flags 13 and 14 each mark two rows, one in each of two blocks, with no dynamic
                // highlight.
                sl.AddHighlight(AfterRenderTransform(91.52, 405.12, 287.52, 22.72));
                sl.AddHighlight(AfterRenderTransform(91.52, 661.28, 287.52, 22.56));
                sl.HighlightedControls.AddRange(inputView.収入金額_分離課税_上場株式等の配当.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(inputView.所得金額_分離課税_上場株式等の配当.GetShotokuInputControls(true));
            }
            if (paramerter.Substring(14, 1) == "1")
            {
                sl.AddHighlight(AfterRenderTransform(91.52, 428.48, 287.52, 22.56));
                sl.AddHighlight(AfterRenderTransform(91.52, 684.48, 287.52, 22.72));
                sl.HighlightedControls.AddRange(inputView.収入金額_分離課税_先物取引.GetShotokuInputControls(true));
                sl.HighlightedControls.AddRange(inputView.所得金額_分離課税_先物取引.GetShotokuInputControls(true));
            }
            // If the only '1' sits past index 14, the first check still passes, so a spot with no
            // highlights is added.
            _lightSpots.Add(sl.Name, sl);
        }

        #region IKakuteiBPage

        /// <summary>
        /// ライトボックスレイヤー取得処理。
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            get { return lightbox; }
        }

        /// <summary>
        /// 操作ログIDを取得する。
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Each of the three known formats has its own log ID; any other format, including
                // null, gives 0.
                switch (this.PrintFormat)
                {
                    case "A4/縦/カラー":
                        return 800090102;
                    case "A4/縦/モノクロプリンター用":
                        return 800090103;
                    case "A4/縦/OCR用":
                        return 800090104;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// 各パネルへ帳票フォーマットが変更された事を知らせます。
        /// </summary>
        /// <param name="format">帳票フォーマット。</param>
        protected override void OnPrintFormatChanged(string format)
        {
            // staticView is shown in every known format. Colour shows formView, monochrome shows
            // formOCRMonochromeView, and OCR shows neither. An unknown format changes nothing.
            switch (format)
            {
                case "A4/縦/カラー":
                    this.formView.Visibility = Visibility.Visible;
                    this.formOCRMonochromeView.Visibility = Visibility.Hidden;
                    this.staticView.Visibility = Visibility.Visible;
                    break;
                case "A4/縦/モノクロプリンター用":
                    this.formView.Visibility = Visibility.Hidden;
                    this.formOCRMonochromeView.Visibility = Visibility.Visible;
                    this.staticView.Visibility = Visibility.Visible;
                    break;
                case "A4/縦/OCR用":
                    this.formView.Visibility = Visibility.Hidden;
                    this.formOCRMonochromeView.Visibility = Visibility.Hidden;
                    this.staticView.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 印刷ボタンクリック時に印刷されるページを取得する。
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            // Printing yields only Shinkoku3View, wrapped in a new one-element array on each read.
            get { return new[] { Shinkoku3View }; }
        }
        #endregion
    }
}
