/*
 * Code-behind for the first page of a WPF form view. It links itself to its presenter and gives
 * the static and input layers the presenter's model as their data context. It also prepares a
 * lightbox that masks the input layer's controls. Guidance spotlight regions are built once, on
 * demand, and stored back in the Unity container under the name B_IppanPage1. The chosen print
 * format decides which of the OCR, colour and monochrome layers are visible and which operation
 * log id is reported, and zoom events passed on by the presenter rescale the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1
{
    /// <summary>
    /// B_IppanPage1.xaml の相互作用ロジック
    /// </summary>
    public partial class B_IppanPage1 : PageView, IB_IppanPage1
    {
        /// <summary>
        /// View状態保持
        /// </summary>
        private B_IppanPage1Presenter _presenter;

        /// <summary>
        /// The order of steps matters: the presenter must have Page set before it forwards zoom
        /// events, and the input layer needs both its data and Page before its dialog handlers run.
        /// </summary>
        public B_IppanPage1(B_IppanPage1Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Ippan")
        {
            this.InitializeComponent();

            this.DataContext = this;

            this._presenter = presenter;
            // The presenter calls back through Page in its zoom handler, so this link must exist
            // before any zoom event arrives.
            presenter.Page = this;
            this.staticView.BindData(_presenter);
            this.inputView.BindData(_presenter);
            // The input layer casts Page back to B_IppanPage1 to reach the Paper grid when it
            // opens its dialogs.
            this.inputView.Page = this;

            //光源を初期化
            this._initializeLightspots = new Action(() => InitializeLightspots());
            // The masking agent is given the input layer's controls, so the lightbox can mask them
            // while a spotlight is shown.
            MaskingAgent agent = new MaskingAgent();
            agent.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            this.lightbox.Initialize(agent);
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);

            this.IsVisibleChanged += (sender, e) =>
            {
                // Turns the lights off whenever the page is hidden, so a spotlight does not stay
                // on while the page is not shown.
                if (false == (bool)e.NewValue)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        /// <summary>
        /// 印刷プレビュー画面上での表示倍率を指定された値に変更します。
        /// </summary>
        /// <param name="value">表示倍率(％)</param>
        public void Zoom(double value)
        {
            // Converts a percentage into a uniform scale; for example, 150 gives 1.5 on both axes.
            this.KessanshoPage1.LayoutTransform = new ScaleTransform(value / 100.0, value / 100.0);
        }

        /// <summary>
        /// このViewが属するWindowを返します。
        /// </summary>
        /// <returns>このViewが属するWindow</returns>
        public Window GetWindow()
        {
            return this.GetParentWindow();
        }

        /// <summary>
        /// カラーの画用紙layerだけになる
        /// </summary>
        public override void SetDefaultVisibility()
        {
            // Matches the visibility that OnPrintFormatChanged sets for the colour print format.
            this.ocrView.Visibility = Visibility.Visible;
            this.formColorView.Visibility = Visibility.Visible;
            this.formMonoView.Visibility = Visibility.Collapsed;
        }

        private void InitializeLightspots()
        {
            // Replaces the delegate with a no-op first, so later calls through it do not build and
            // register the spotlights again.
            this._initializeLightspots = () => { };

            //1ページ目用のスポットライトを登録
            this._lightSpots = this._presenter.Container.Resolve<NaviSpotlist>("B_IppanPage1");

            //別表１
            var benhyo = new Spotlight("NAVI_別表1", this.KessanshoPage1);
            // Rectangles are in the coordinates of KessanshoPage1; this one covers the top band,
            // 1056 wide and 251 high.
            benhyo.AddHighlight(new Rect(0, 0, 1056, 251));
            benhyo.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.別表1, true));
            this._lightSpots.Add(benhyo.Name, benhyo);

            //ガイダンス：1ページ：青色申告特別控除額
            //の行部分を光らせます。
            var annai = new Spotlight("OSHIRASE_1ページ：青色申告特別控除額", this.KessanshoPage1);
            annai.AddHighlight(new Rect(680, 500, 322, 34));
            annai.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.BlockF, true));
            this._lightSpots.Add(annai.Name, annai);

            //ガイダンス：1ページ：減価償却費
            //の減価償却費セルと、損益計算書の減価償却金額と内訳を光らせます。
            annai = new Spotlight("OSHIRASE_1ページ：減価償却費", this.KessanshoPage1);
            annai.AddHighlight(new Rect(380, 293, 310, 34));
            // Unlike the other spotlights, this one adds the BlockD and 損益項目 canvases whole,
            // alongside the depreciation input controls.
            annai.HighlightedControls.AddRange(
                Utility.GetShotokuInputControls(this.inputView.減価償却費, true).Concat(
                new Canvas[] { this.inputView.BlockD }).Concat(
                new Canvas[] { this.inputView.損益項目 }));
            this._lightSpots.Add(annai.Name, annai);

            this._presenter.Container.RegisterInstance<NaviSpotlist>("B_IppanPage1", this._lightSpots);

            //光源を初期化する時に電球の状態を更新します。
            if (this._lightSpots.LazyInitializeMessage != null)
            {
                this._lightSpots.LazyInitializeMessage();
            }
        }

        public override LightboxLayer LightBoxLayer { get { return this.lightbox; } }

        public override int OpeLogId
        {
            get
            {
                // Any format not listed, including a null one, falls to the default and gives 0.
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

        /// <summary>
        /// 印刷形式が変更された時に各レイヤーの表示を切り替えます。
        /// </summary>
        /// <param name="format">印刷形式</param>
        protected override void OnPrintFormatChanged(string format)
        {
            // Base handling runs first. Colour shows the OCR and colour layers, monochrome shows
            // the colour and mono layers, and both OCR formats hide all three. A format not listed
            // leaves visibility as it was.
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
                default:
                    break;
            }
        }

        /// <summary>
        /// 現行の印刷制御で帳票を印刷する時、印刷対象になる各ページの印字物を表す PrintPage の列挙を返します。
        /// </summary>
        /// <value> 印刷対象の各ページを表す PrintPage の列挙。 </value>
        public override System.Collections.Generic.IEnumerable<CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            // Returns only the colour page, whatever print format is selected.
            get { return new CommonApp.Print.OutputDevice.Controls.PrintStaticPage[] { this.B_IppanPage1Color }; }
        }

    }

} 
