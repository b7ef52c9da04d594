/*
 * Page-4 view of the form. The constructor links the page and its presenter both ways and binds
 * the static and input sub-views to the presenter. It then gives the lightbox a masking agent over
 * the input controls and links it to the base spot list. Spots are built lazily by
 * InitializeLightspots, which disarms itself on first call and shares its list through the
 * container under "B_IppanPage4". The print format string decides which layers are visible and
 * which log ID is reported. Printing always uses the colour page.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4
{
    /// <summary>
    /// B_IppanPage4.xaml の相互作用ロジック
    /// </summary>
    public partial class B_IppanPage4 : PageView, IB_IppanPage4
    {
        private B_IppanPage4Presenter _presenter;

        public B_IppanPage4(B_IppanPage4Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Ippan")
        {
            InitializeComponent();

            // XAML bindings on this page resolve against the page object itself.
            this.DataContext = this;
            _presenter = presenter;
            // The presenter's zoom handler calls Page.Zoom, so this back-reference must be set
            // before any zoom event is handled.
            _presenter.Page = this;

            this.staticView.BindData(_presenter);
            this.inputView.BindData(_presenter);
            this.inputView.Page = this;

            // The base class holds this delegate. InitializeLightspots swaps it for an empty one,
            // so the spot setup runs only once.
            this._initializeLightspots = InitializeLightspots;
            MaskingAgent masking = new MaskingAgent();
            masking.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            lightbox.Initialize(masking);
            lightbox.LinkSpotlightList(base.LightSpots.Values);

            // ライトアップしている状態で表示バインド要素を切り替えると、謎のエラーを吐いて
            // 処理が止まってしまう。やむなくこんな設定とした
            this.IsVisibleChanged += (sender, e) =>
            {
                // 表示から非表示に切り替わったときの処理
                if (!(bool)e.NewValue)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        /// <summary>
        /// 拡大率を設定
        /// </summary>
        public void Zoom(double value)
        {
            // The value is a percentage applied to both axes: 150 gives a scale of 1.5, and 100
            // leaves the page at its natural size.
            this.KessanshoPage4.LayoutTransform = new ScaleTransform(value / 100.0d, value / 100.0d);
        }

        /// <summary>
        /// 自ウインドウを返す
        /// </summary>
        public Window GetWindow()
        {
            return GetParentWindow();
        }

        private void InitializeLightspots()
        {
            // 不整合状態に陥るのでイベントの処理中にインスタンスが変更された際には情報を伝達するようにして、後で呼ばれたときに無視する
            _initializeLightspots = () =>
            {
            };
            // The list is resolved by name, filled, then registered again as an instance, so later
            // resolves of "B_IppanPage4" return this same filled list.
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_IppanPage4");
            Spotlight SpotPage1 = new Spotlight("OSHIRASE_4ページ：貸借対照表", this.KessanshoPage4);
            // Rect takes x, y, width and height, so this is a 348-by-150 area whose top-left
            // corner is at (50, 348).
            SpotPage1.AddHighlight(new Rect(50, 348, 348, 150));
            SpotPage1.HighlightedControls.AddRange(
                Utility.GetShotokuInputControls(this.inputView.固定資産, true));
            _lightSpots.Add(SpotPage1.Name, SpotPage1);
            _presenter.Container.RegisterInstance<NaviSpotlist>("B_IppanPage4", _lightSpots);

            // A message left on the list is run only after the spot has been added, so it sees the
            // filled list.
            if (_lightSpots.LazyInitializeMessage != null)
            {
                _lightSpots.LazyInitializeMessage();
            }
        }

        public override LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }

        // レイアウト優先表示の初期化
        public override void SetDefaultVisibility()
        {
            ocrView.Visibility = Visibility.Visible;
            formColorView.Visibility = Visibility.Visible;
            formMonoView.Visibility = Visibility.Collapsed;
        }

        // 書面整備支援用 ログ出力  ( OpeLogID 801000102、 801000103、 801000104、 801000105 )
        /// <summary>
        ///  出力様式によってIDを使い分ける
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Each of the four formats maps to its own ID. Any other or unset format yields 0.
                switch (this.PrintFormat)
                {
                    case "A4/横/カラー":
                        return 801000102;
                    case "A4/横/モノクロプリンター用":
                        return 801000103;
                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801000104;
                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801000105;
                    default:
                        return 0;
                }
            }
        }

        // 出力様式が変更された場合
        protected override void OnPrintFormatChanged(string format)
        {
            // The base handler runs first, then the layer visibility is set for the format.
            base.OnPrintFormatChanged(format);

            // Colour shows the OCR and colour layers, matching SetDefaultVisibility. The
            // mono-printer format shows colour and mono. Both OCR formats collapse all three
            // layers, and an unknown format leaves visibility unchanged.
            switch (format)
            {
                case "A4/横/カラー":
                    // OCRレイヤ表示　カラー帳票表示　モノクロ帳票非表示
                    this.ocrView.Visibility = Visibility.Visible;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Collapsed;
                    break;
                case "A4/横/モノクロプリンター用":
                    // OCRレイヤ非表示　カラー帳票表示　モノクロ帳票表示
                    this.ocrView.Visibility = Visibility.Collapsed;
                    this.formColorView.Visibility = Visibility.Visible;
                    this.formMonoView.Visibility = Visibility.Visible;
                    break;
                case "A4/横/OCR用(表題の年分印刷なし)":
                case "A4/横/OCR用(表題の年分印刷あり)":
                    // OCRレイヤ非表示　カラー帳票非表示　モノクロ帳票非表示
                    this.ocrView.Visibility = Visibility.Collapsed;
                    this.formColorView.Visibility = Visibility.Collapsed;
                    this.formMonoView.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                // Whatever the print format, the colour static page is the only page returned.
                return new PrintStaticPage[] { this.B_IppanPage4Color };
            }
        }
    }
}
