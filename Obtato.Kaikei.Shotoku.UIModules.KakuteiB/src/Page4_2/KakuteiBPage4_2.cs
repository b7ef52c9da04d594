/*
 * Builds the 第四表（二） page and its presenter. The page constructor links the presenter and the input
 * layer to the page and binds the mask, input and static layers to the presenter. It also
 * registers the input layer's controls with a masking agent for the lightbox and links the
 * lightbox to the page's spotlights. Spotlights are built once, lazily, through the
 * _initializeLightspots delegate, and SetHensyuOshiraseItem later adds or replaces the notice
 * spotlight. The print format chooses which form layers are visible and which operation log id is
 * reported, and the presenter forwards screen zoom events to the page.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// 確定申告書作成コーナー第四表（二）（損失額等の計算）画面
    /// </summary>
    public partial class KakuteiBPage4_2 : PageView, IKakuteiBPage4_2
    {
        KakuteiBPage4_2Presenter _presenter;


        public KakuteiBPage4_2(KakuteiBPage4_2Presenter presenter, IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            InitializeComponent();
            // The page is the data context of its own XAML; the layers get the 申告書B object through
            // BindData instead.
            this.DataContext = this;

            _presenter = presenter;
            // Presenter.Page must be set before any zoom event arrives, since the zoom handler
            // calls Page.Zoom.
            _presenter.Page = this; ;
            // The input layer needs Page to reach Paper when it opens boards.
            this.inputView.Page = this; ;
            this.maskView.BindData(_presenter);
            this.inputView.BindData(_presenter);
            this.staticView.BindData(_presenter);

            // Spotlight setup is deferred: the delegate points to InitializeLightspots, which
            // swaps itself for a no-op on its first run.
            _initializeLightspots = InitializeLightspots;

            var maskingAgent = new MaskingAgent();
            // The input layer's controls are gathered for masking, and the lightbox is then
            // initialized with this agent.
            maskingAgent.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            lightbox.Initialize(maskingAgent);

            lightbox.LinkSpotlightList(this.LightSpots.Values);

            // When the page is hidden the lightbox is switched off, so no highlight stays on after
            // leaving the page.
            this.IsVisibleChanged += (sender, e) =>
                {
                    if (!(bool)e.NewValue)
                    {
                        this.LightBoxLayer.Lightoff();
                    }
                };
        }

        #region アクセサ
        /// <summary>
        /// 表示倍率の実装
        /// </summary>
        /// <param名="value">倍率</param>
        public void Zoom(double value)
        {
            // value is a percentage: 150 gives a 1.5 scale on both axes, and 100 leaves the form
            // at its normal size.
            this.Shinkoku4Page2.LayoutTransform = new ScaleTransform(value / 100.0, value / 100.0);
        }

        /// <summary>
        /// ウィンドウを取得する。
        /// </summary>
        /// <returns>ウィンドウ</returns>
        public Window GetWindow()
        {
            return base.GetParentWindow();
        }
        #endregion

        #region 強制再描画

        /// <summary>
        /// 既定の表示状態に戻します。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            formView.Visibility = Visibility.Visible;
            formOCRMonochromeView.Visibility = Visibility.Hidden;
            ocrView.Visibility = Visibility.Visible;
        }


        #endregion

        #region 入力アシスト

        /// <summary>
        /// スポットライトの初期化を行います。
        /// </summary>
        void InitializeLightspots()
        {
            // Replacing the delegate first makes any later call a no-op, so the spotlights are
            // built only once.
            _initializeLightspots = () => { }; // これ以降、再初期化を行いません。

            // The list is resolved by the page class name and registered back under the same name
            // at the end, so later resolves return this filled list.
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>(typeof(KakuteiBPage4_2).Name);

            // Makes one Spotlight on Paper with a single highlight rectangle and the given
            // controls, then adds it to the list under its name.
            Action<string, Rect, List<FrameworkElement>> defaultHighlightListmaker = (name, rect, element) =>
            {
                var xDICom = new Spotlight(name, Paper);
                xDICom.AddHighlight(rect);
                xDICom.HighlightedControls.AddRange(element);
                _lightSpots.Add(name, xDICom);
            };

            defaultHighlightListmaker("OSHIRASE_第四表（二）：３翌年以後に繰り越す損失額", new Rect(new Point(59 + 0.4, 156 + 0.68), new Size(677.68, 109.36)),
                Utility.GetShotokuInputControls(inputView.被災事業用資産の損失額, true));

            // An optional callback on the list runs once the default spotlight is in place.
            if (_lightSpots.LazyInitializeMessage != null)
            {
                _lightSpots.LazyInitializeMessage();
            }

            _presenter.Container.RegisterInstance<NaviSpotlist>(typeof(KakuteiBPage4_2).Name, _lightSpots);
        }

        public void SetHensyuOshiraseItem(string paramerter)
        {
            // 配置が変わるので、ここはパラメータ化が必要・・・
            if (paramerter.IndexOf('1') == -1 || paramerter.Length < 2) { return; }
            // Any earlier notice spotlight is removed first so the new one replaces it.
            if (this._lightSpots.ContainsKey("OSHIRASE_第四表（二）"))
            {
                this._lightSpots.Remove("OSHIRASE_第四表（二）");
            }
            var spotLight = new Spotlight("OSHIRASE_第四表（二）", Paper);

            if (paramerter.Substring(0, 1) == "1")
            {
                spotLight.AddHighlight(new Rect(new Point(535 + 22.16, 80 + 6.76), new Size(179.92, 40.24)));
                spotLight.AddDynamicHighlight(Utility.GetShotokuInputControls(inputView.checkBox_青色申告者の損失の金額, true));
                // The number box and its check box are both marked as highlighted controls, and
                // the dynamic highlight is given the check box's input controls.
                spotLight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_青色申告者の損失の金額, inputView.checkBox_青色申告者の損失の金額 });
            }
            if (paramerter.Substring(1, 1) == "1")
            {
                spotLight.AddHighlight(new Rect(new Point(541 + 21.28, 932 + 6.52), new Size(174.8, 39.76)));
                spotLight.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.雑損控除額, true));
            }
            _lightSpots.Add(spotLight.Name, spotLight);
        }

        public override Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
        {
            get
            {
                return this.lightbox;
            }
        }
        #endregion

        public override int OpeLogId
        {
            get
            {
                // Each of the three known print formats maps to its own log id; any other format
                // gives 0.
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

        protected override void OnPrintFormatChanged(string format)
        {
            // Colour shows the form and OCR layers, monochrome swaps in the monochrome form and
            // hides the OCR layer, and OCR hides all three of these layers. The static layer stays
            // visible in all three cases, and an unknown format leaves visibility as it was.
            switch (format)
            {
                case "A4/縦/カラー":
                    this.formView.Visibility = Visibility.Visible;
                    this.formOCRMonochromeView.Visibility = Visibility.Hidden;
                    this.ocrView.Visibility = Visibility.Visible;
                    this.staticView.Visibility = Visibility.Visible;
                    break;
                case "A4/縦/モノクロプリンター用":
                    this.formView.Visibility = Visibility.Hidden;
                    this.formOCRMonochromeView.Visibility = Visibility.Visible;
                    this.ocrView.Visibility = Visibility.Hidden;
                    this.staticView.Visibility = Visibility.Visible;
                    break;
                case "A4/縦/OCR用":
                    this.formView.Visibility = Visibility.Hidden;
                    this.formOCRMonochromeView.Visibility = Visibility.Hidden;
                    this.ocrView.Visibility = Visibility.Hidden;
                    this.staticView.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 概算印刷物の内容を提供します。
        /// </summary>
        /// <remarks>これらのページは印刷プレビューにて表示され、印刷ボタンが押されたタイミングで出力を行います。</remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823:未使用のプライベート フィールドを使用しません", Justification = "ResourceDictionary")]
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // Only the colour print page is yielded, whatever the print format.
                yield return Shinkoku4Page2ViewColor;
            }
        }
    }

    public class KakuteiBPage4_2Presenter : PagePresenter, IKakuteiBPage4_2Presenter
    {
        public IKakuteiBPage4_2 Page { get; set; }

        public Obtato.Kaikei.Shotoku.Data.申告書B BindData { get; set; }

        public KakuteiBPage4_2Presenter(IUnityContainer container, IEventAggregator eventAggregator,
                                        IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            //エレメント単位の拡大縮小
            this._eventAggregator.GetEvent<ZoomEvent>()
                .Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

            // 印刷指定ビューの開始/終了通知イベントを登録します。
            this._eventAggregator.GetEvent<SideViewEvent>()
                .Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "Shinkoku4Page2View");
            // The page and all its layers share this one 申告書B object taken from the view
            // presenter.
            BindData = viewPresenter.BindData;
        }

        #region ViewEvent Handlers

        private void ZoomEventHandler(Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.ZoomEventPalam palam)
        {
            // Zoom events meant for printing are ignored; only screen zoom changes the page.
            if (palam.IsPrint) return;

            this.Page.Zoom(palam.Value);

        }
        #endregion

        #region SideViewEvent handlers
        // 印刷プレビュー動作開始の準備及び印刷実行を行うイベントの購読
        /// <summary>
        /// 印刷プレビュー動作開始の準備及び印刷実行パラメータ
        /// </summary>
        /// <param名="args">印刷プレビュー動作開始の準備及び印刷実行パラメータ</param>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // Model には、すでに set されているはずなので、ここでの set はしません。
        }

        #endregion
    }
}
