/*
 * Hosts one zoomable form page whose input, mask and static sub-views all bind to a shared
 * presenter, and which links back to the presenter as its Page. A lightbox layer is built over the
 * input controls and filled on demand with named spotlights: each spotlight pairs a highlight
 * rectangle, taken from a XAML element's canvas position, with the input controls it covers. The
 * spotlight list is resolved from the presenter's Unity container and registered back under the
 * same name once it is filled. Print format changes switch which of the form, monochrome and
 * static views are visible and choose the operation log id, while printing always outputs the
 * colour static page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Properties;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// KakuteiBPage2.xaml の相互作用ロジック
    /// </summary>
    public partial class KakuteiBPage2 : PageView, IKakuteiBPage2
    {
        private KakuteiBPage2Presenter _presenter;

        public int PageId
        {
            get
            {
                return 1002;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ea">イベントアグリゲータ</param>
        public KakuteiBPage2(KakuteiBPage2Presenter presenter, IEventAggregator ea) : base(ea, "KakuteiB")
        {
            // DataContext is set to the page itself, so XAML bindings resolve against this page's
            // own properties.
            this.InitializeComponent();
            this.DataContext = this;

            _presenter = presenter;
            // The presenter and page reference each other; sub-views are bound only after this
            // link exists.
            _presenter.Page = this;

            this.inputView.Page = this;
            this.maskView.BindData(_presenter);
            this.inputView.BindData(_presenter);

            this.staticView.BindData(_presenter);

            // Setup of the spotlights is deferred: only the delegate is stored here, and the
            // spotlights are built when it is invoked.
            this._initializeLightspots = new Action(InitializeLightspots);

            // Input controls found under inputView are registered with the masking agent, which
            // the lightbox is then initialized with before the spotlight list is linked.
            MaskingAgent enumRects = new MaskingAgent();
            enumRects.RegisterItems(Library.ToolKit.Utility.GetShotokuInputControls(this.inputView, true));
            this.lightbox.Initialize(enumRects);
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);


            // When the page is hidden the lightbox is switched off, so no highlight stays shown
            // over a page that is not visible.
            this.IsVisibleChanged += delegate(object sender, DependencyPropertyChangedEventArgs e)
            {
                bool isVisible = (bool)e.NewValue;
                if (!isVisible)
                {
                    LightBoxLayer.Lightoff();
                }
        };
        }

        /// <summary>
        /// The value is a percentage: 150 gives a uniform scale of 1.5 on both axes, and 100 gives
        /// the unscaled layout.
        /// </summary>
        public void Zoom(double value)
        {
            this.ShinkokuBPage2.LayoutTransform = new System.Windows.Media.ScaleTransform(value / 100, value / 100);
        }

        public Window GetWindow()
        {
            return GetParentWindow();
        }

        /// <summary>
        /// Restores the on-screen state: the colour form and the mask are shown and the monochrome
        /// form is hidden.
        /// </summary>
        public override void SetDefaultVisibility()
        {
            var binddata = _presenter.BindData;
            this.formView.Visibility = System.Windows.Visibility.Visible;
            this.formOCRMonochromeView.Visibility = System.Windows.Visibility.Collapsed;
            this.maskView.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Reads the element's canvas position and size, grows the rectangle by 3 on each side,
        /// then applies a fixed matrix of a slight scale plus an offset. For example left 100, top
        /// 50, width 20, height 10 inflates to (97, 47, 26, 16) and transforms to about (112.46,
        /// 56.36, 26.10, 16.06).
        /// </summary>
        private Rect GetTransformedBounds(FrameworkElement e)
        {
            var left = Canvas.GetLeft(e);
            var top = Canvas.GetTop(e);
            var width = e.Width;
            var height = e.Height;
            var r = new Rect(left, top, width, height);
            r.Inflate(3, 3);
            r.Transform(new System.Windows.Media.Matrix(1.003747985, 0, 0, 1.003970546, 15.098, 9.178));
            return r;
        }

        /// <summary>
        /// Core overload: creates a spotlight on Paper with a single highlight rectangle plus the
        /// given controls and stores it in the list under its name.
        /// </summary>
        private void AddSpot(string name, Rect rect, IEnumerable<FrameworkElement> elements)
        {
            var highlight = new Spotlight(name, this.Paper);
            highlight.AddHighlight(rect);
            highlight.HighlightedControls.AddRange(elements);
            this._lightSpots.Add(name, highlight);
        }

        /// <summary>
        /// The named element must exist in the XAML namescope, because its canvas bounds give the
        /// highlight rectangle. This lets one spotlight name reuse another element's area.
        /// </summary>
        private void AddSpot(string name, string elementName, IEnumerable<FrameworkElement> elements)
        {
            var e = this.FindName(elementName) as FrameworkElement;
            var bounds = this.GetTransformedBounds(e);
            this.AddSpot(name, bounds, elements);
        }

        /// <summary>
        /// Shortcut for spotlights whose name matches the XAML element that marks their area.
        /// </summary>
        private void AddSpot(string name, IEnumerable<FrameworkElement> elements)
        {
            this.AddSpot(name, name, elements);
        }

        #region LightBox関連

        /// <summary>
        /// ライトボックスの初期化を行います。
        /// </summary>
        private void InitializeLightspots()
        {
            // The delegate is swapped for an empty lambda first, so only the first invocation
            // builds the spotlights and later calls do nothing.
            this._initializeLightspots = () => { };
            // The list is resolved by the same name under which the filled list is registered at
            // the end of this method.
            this._lightSpots = _presenter.Container.Resolve<NaviSpotlist>("KakuteiBPage2");
            this.ライトボックス確認用.Visibility = Visibility.Hidden;

            this.AddSpot("NAVI_所得の内訳",
                this.inputView.源泉徴収税.GetShotokuInputControls());
            this.AddSpot("NAVI_総合譲渡所得",
                this.inputView.総合譲渡所得.GetShotokuInputControls());
            this.AddSpot("NAVI_一時所得",
                this.inputView.総合譲渡所得.GetShotokuInputControls());
            this.AddSpot("NAVI_特例適用条文等",
                this.inputView.特例適用条文等.GetShotokuInputControls());
            this.AddSpot("NAVI_社会保険料小規模企業共済等掛金の控除",
                this.inputView.社会保険料小規模企業共済等掛金の控除.GetShotokuInputControls());
            this.AddSpot("NAVI_生命保険料控除",
                this.inputView.生命保険料控除.GetShotokuInputControls());
            this.AddSpot("NAVI_地震保険料控除",
                this.inputView.地震保険料金控除.GetShotokuInputControls());
            this.AddSpot("NAVI_本人に関する事項",
                this.inputView.本人該当事項.GetShotokuInputControls());
            this.AddSpot("NAVI_雑損控除",
                this.inputView.雑損控除.GetShotokuInputControls());
            this.AddSpot("NAVI_寄附金控除",
                this.inputView.寄附金控除.GetShotokuInputControls());
            this.AddSpot("NAVI_配偶者や親族に関する事項",
                this.inputView.配偶者や親族に関する事項.GetShotokuInputControls());
            this.AddSpot("NAVI_事業専従者に関する事項",
                this.inputView.事業専従者に関する事項.GetShotokuInputControls());

            this.AddSpot("NAVI_住民税事業税に関する事項",
                this.inputView.住民税事業税に関する事項_株式譲渡所得割額控除額まで.GetShotokuInputControls());
            // Several spotlights also highlight the whole resident-tax or business-tax block by
            // appending that container control to the section's own controls.
            this.AddSpot("NAVI_非上場株式の少額配当等を含む配当所得の金額",
                this.inputView.非上場株式の少額配当等を含む配当所得の金額.GetShotokuInputControls().Concat(
                new[] { inputView.住民税事業税に関する事項_株式譲渡所得割額控除額まで }));
            this.AddSpot("NAVI_非居住者の特例",
                this.inputView.住民税_非居住者特例.GetShotokuInputControls().Concat(
                new[] { inputView.住民税事業税に関する事項_株式譲渡所得割額控除額まで }));
            this.AddSpot("NAVI_配当割額控除額",
            this.inputView.住民税_配当割額控除額.GetShotokuInputControls().Concat(
            new[] { inputView.住民税事業税に関する事項_株式譲渡所得割額控除額まで }));
            this.AddSpot("NAVI_株式等譲渡所得割額控除額",
                this.inputView.住民税_株式等割額控除額.GetShotokuInputControls().Concat(
                new[] { inputView.住民税事業税に関する事項_株式譲渡所得割額控除額まで }));
            this.AddSpot("NAVI_給与公的年金等以外の所得に係る住民税の徴収方法",
                this.inputView.徴収方法の選択.GetShotokuInputControls());
            this.AddSpot("NAVI_寄附金税額控除",
                this.inputView.寄附金税額控除.GetShotokuInputControls());
            this.AddSpot("NAVI_事業税", this.inputView.事業税.GetShotokuInputControls());
            this.AddSpot("NAVI_非課税所得など", this.inputView.事業税_非課税所得.GetShotokuInputControls().Concat(
                new [] { this.inputView.事業税 }));
            this.AddSpot("NAVI_損益通算の特例適用前の不動産所得",
                this.inputView.損益通算の特例適用前の不動産所得.GetShotokuInputControls().Concat(
                new []{this.inputView.事業税}));
            this.AddSpot("NAVI_不動産所得から差し引いた青色申告特別控除額",
                this.inputView.青色申告特別控除額.GetShotokuInputControls().Concat(
                new []{this.inputView.事業税}));
            // The spotlight name differs from its XAML element name here, so the element name is
            // passed explicitly.
            this.AddSpot("NAVI_前年中の開（廃）業", "前年中の開廃業",
                this.inputView.前年中の開廃業.GetShotokuInputControls().Concat(
                new[] { this.inputView.事業税 }));
            this.AddSpot("NAVI_事業用資産の譲渡損失など",
                this.inputView.事業税_譲渡損失など.GetShotokuInputControls().Concat(
                new[] { this.inputView.事業税 }));
            this.AddSpot("NAVI_他都道府県の事務所等",
                 this.inputView.他都道府県の事務所.GetShotokuInputControls().Concat(
                 new[] { this.inputView.事業税 }));
            // Built by hand because, unlike AddSpot, this spotlight also gets a dynamic highlight
            // over the separately-living persons' input controls.
            var spot = new Spotlight("NAVI_上記の配偶者・親族・事業専従者のうち別居の者の氏名・住所", this.Paper);
            spot.AddHighlight(this.GetTransformedBounds(this.別居の者の氏名住所));
            spot.AddDynamicHighlight(this.inputView.別居控除対象者等.GetShotokuInputControls());
            spot.HighlightedControls.AddRange(this.inputView.別居控除対象者等.GetShotokuInputControls());
            this._lightSpots.Add(spot.Name, spot);
            AddSpot("NAVI_所得税で控除対象配偶者などとした専従者",
                this.inputView.控除対象配偶者とした専従者.GetShotokuInputControls());
            AddSpot("NAVI_退職所得のある配偶者親族",
                this.inputView.退職所得のある配偶者親族.GetShotokuInputControls());

            // OSHIRASE spotlights reuse the areas of existing NAVI elements or of named elements,
            // passed as the second argument, with their own names.
            AddSpot("OSHIRASE_第二表：青色申告特別控除額", "NAVI_不動産所得から差し引いた青色申告特別控除額",
                this.inputView.青色申告特別控除額.GetShotokuInputControls().Concat(
                new[] { this.inputView.事業税 }));
            AddSpot("OSHIRASE_第二表：事業専従者に関する事項", "NAVI_事業専従者に関する事項",
                this.inputView.事業専従者に関する事項.GetShotokuInputControls());
            AddSpot("OSHIRASE_第二表：配偶者や親族に関する事項：配偶者", "配偶者",
                this.inputView.配偶者や親族に関する事項.GetShotokuInputControls());
            AddSpot("OSHIRASE_第二表：配偶者や親族に関する事項：扶養親族", "親族",
                this.inputView.配偶者や親族に関する事項.GetShotokuInputControls());
            AddSpot("OSHIRASE_第二表：退職所得のある配偶者・親族", "NAVI_退職所得のある配偶者親族",
                this.inputView.退職所得のある配偶者親族.GetShotokuInputControls());

            // The deferred message is run only after every spotlight has been added, so it can
            // find any of them.
            if (this._lightSpots.LazyInitializeMessage != null)
            {
                this._lightSpots.LazyInitializeMessage();
            }
            _presenter.Container.RegisterInstance("KakuteiBPage2", this._lightSpots);
        }

        /// <summary>
        /// 編集画面の連動ライトボックス対象を設定
        /// </summary>
        public void SetHensyuOshiraseItem(string paramerter)
        {
            if (paramerter.IndexOf('1') == -1 || paramerter.Length < 2)
            {
                return;
            }
            // Any earlier spot under this name is removed before a new one is added, so the name
            // always holds the latest selection.
            if (this._lightSpots.ContainsKey("OSHIRASE_第二表"))
            {
                this._lightSpots.Remove("OSHIRASE_第二表");
            }
            var spot = new Spotlight("OSHIRASE_第二表", this.Paper);
            if (paramerter.Substring(0, 1) == "1")
            {
                spot.AddHighlight(this.GetTransformedBounds(this.別居の者の氏名住所));
                spot.AddDynamicHighlight(this.inputView.別居控除対象者等.GetShotokuInputControls());
                spot.HighlightedControls.AddRange(this.inputView.別居控除対象者等.GetShotokuInputControls());
            }
            if (paramerter.Substring(1, 1) == "1")
            {
                spot.AddHighlight(this.GetTransformedBounds(this.NAVI_事業専従者に関する事項));
                spot.HighlightedControls.AddRange(this.inputView.事業専従者に関する事項.GetShotokuInputControls());
            }

            this._lightSpots.Add(spot.Name, spot);
        }

        public override Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
        {
            get
            {
                return this.lightbox;
            }
        }
        #endregion

        #region プリントフォーマットチェンジ
        /// <summary>
        /// Maps each known print format to its log id and returns 0 for any other format.
        /// </summary>
        public override int OpeLogId
        {
            get
            {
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

        public override bool IsMyNumberPrinted()
        {
            return false;
        }

        /// <summary>
        /// The mask is collapsed for every format, including unknown ones. An unknown format leaves
        /// the other views as they were. Only the colour format keeps formView visible; the OCR
        /// format hides both form views and leaves just the static view.
        /// </summary>
        protected override void OnPrintFormatChanged(string format)
        {
            this.maskView.Visibility = Visibility.Collapsed;
            switch (format)
            {
                case "A4/縦/カラー":
                    this.formView.Visibility = System.Windows.Visibility.Visible;
                    this.formOCRMonochromeView.Visibility = System.Windows.Visibility.Collapsed;
                    this.staticView.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "A4/縦/モノクロプリンター用":
                    this.formView.Visibility = System.Windows.Visibility.Collapsed;
                    this.formOCRMonochromeView.Visibility = System.Windows.Visibility.Visible;
                    this.staticView.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "A4/縦/OCR用":
                    this.formView.Visibility = System.Windows.Visibility.Collapsed;
                    this.formOCRMonochromeView.Visibility = System.Windows.Visibility.Collapsed;
                    this.staticView.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        //印刷時に使用する
        public override IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                return new Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage[] {
                    this.KakuteiBPage2Color
                };
            }
        }
        #endregion
    }
}
