/*
 * Hosts page one of the form. The constructor links the page and the presenter both ways, hands
 * the presenter to the static and input layers, and sets up the lightbox with a masking agent over
 * the input layer's controls. Spotlights are built once, lazily, by InitializeLightspots, which
 * fills the container's named NaviSpotlist and registers it back. The selected print format
 * decides which overlay views are visible and which operation log id is reported, and zoom
 * requests arrive from the presenter as a percentage.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using System.Windows.Media;
using System.Linq;
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    public partial class W_IppanPage1 : PageView, IW_IppanPage1
    {
        private W_IppanPage1Presenter _presenter;

        public W_IppanPage1(W_IppanPage1Presenter presenter, IEventAggregator ea)
            : base(ea, "W_Ippan")
        {
            InitializeComponent();
            this.DataContext = this;
            _presenter = presenter;
            // This has to happen before any zoom event arrives, because the presenter's handler
            // calls Page.Zoom.
            _presenter.Page = this;

            staticView.BindData(_presenter);
            inputView.BindData(_presenter);
            // InputLayer's handlers cast this back to W_IppanPage1 to reach Paper.
            inputView.Page = this;

            // When called through this field, the method runs only once, because its first step
            // swaps the field for an empty action.
            _initializeLightspots = new Action(InitializeLightspots);

            MaskingAgent agent = new MaskingAgent();
            agent.RegisterItems(Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(agent);
            lightbox.LinkSpotlightList(base.LightSpots.Values);

            IsVisibleChanged += new DependencyPropertyChangedEventHandler((sender, e) =>
            {
                // Hiding the page switches the lightbox off, so no highlight stays up over a page
                // that is not shown.
                if ((bool)e.NewValue == false)
                {
                    LightBoxLayer.Lightoff();
                }
            });
        }

        public Window GetWindow()
        {
            return base.GetParentWindow();
        }

        public void Zoom(double value)
        {
            // The value is a percentage: 150 gives a scale of 1.5 on both axes, and 100 gives
            // actual size.
            SyushiUchiwakesyoPage1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        public override void SetDefaultVisibility()
        {
            // These match the visibility set for the color format in OnPrintFormatChanged.
            ocrView.Visibility = System.Windows.Visibility.Visible;
            formColorView.Visibility = System.Windows.Visibility.Visible;
            formMonoView.Visibility = System.Windows.Visibility.Hidden;
        }

        private void InitializeLightspots() {
            _initializeLightspots = () => { };
            // The list is resolved by name from the container, and the filled list is registered
            // again under that same name at the end, so later lookups get this instance.
            _lightSpots = _presenter.Container.Resolve<NaviSpotlist>("W_IppanPage1");

            // Each spot pairs a highlight rectangle on its target element with the input controls
            // it brings forward, and the spot is stored under its own name.
            Spotlight spot = new Spotlight("NAVI_別表1", SyushiUchiwakesyoPage1);
            spot.AddHighlight(new Rect(0, 0, 1056, 228));
            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.別表1, true));
            _lightSpots.Add(spot.Name, spot);

            spot = new Spotlight("NAVI_専従者控除", SyushiUchiwakesyoPage1);
            spot.AddHighlight(new Rect(311.5, 636, 295, 37));
            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.専従者控除, true));
            _lightSpots.Add(spot.Name, spot);

            // Unlike the other spots, this one targets inputView rather than
            // SyushiUchiwakesyoPage1, and it adds a dynamic highlight over the same controls.
            spot = new Spotlight("NAVI_税理士弁護士等の報酬料金の内訳", inputView);
            spot.AddHighlight(new Rect(611.5, 484, 419, 94));
            spot.AddDynamicHighlight(Utility.GetShotokuInputControls(inputView.税理士弁護士等の報酬料金の内訳, true));
            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.税理士弁護士等の報酬料金の内訳, true));
            _lightSpots.Add(spot.Name, spot);

            spot = new Spotlight("NAVI_事業専従者の氏名等", SyushiUchiwakesyoPage1);
            spot.AddHighlight(new Rect(603.5, 576, 253, 166));
            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.事業専従者の氏名等, true));
            _lightSpots.Add(spot.Name, spot);

            // This uses the same rectangle and controls as NAVI_専従者控除, stored under a second name.
            spot = new Spotlight("OSHIRASE_1ページ：専従者控除", SyushiUchiwakesyoPage1);
            spot.AddHighlight(new Rect(311.5, 636, 295, 37));
            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.専従者控除, true));
            _lightSpots.Add(spot.Name, spot);

            spot = new Spotlight("OSHIRASE_1ページ：減価償却費", SyushiUchiwakesyoPage1);
            spot.AddHighlight(new Rect(41.5, 522, 280, 35));
            // Besides the 減価償却費 inputs, the 損益計算表 canvas itself is added to the highlighted
            // controls.
            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.減価償却費, true).Concat(new Canvas[] { inputView.損益計算表 }));
            _lightSpots.Add(spot.Name, spot);

            spot = new Spotlight("OSHIRASE_1ページ：給料賃金の内訳", SyushiUchiwakesyoPage1);
            spot.AddHighlight(new Rect(608.5, 206, 424, 300));

            spot.HighlightedControls.AddRange(Utility.GetShotokuInputControls(inputView.給料賃金の内訳, true));
            _lightSpots.Add(spot.Name, spot);


            _presenter.Container.RegisterInstance("W_IppanPage1", this._lightSpots);

            // If a LazyInitializeMessage action has been set on the list, it runs now, after every
            // spot is in place.
            if (_lightSpots.LazyInitializeMessage != null)
            {
                _lightSpots.LazyInitializeMessage();
            }

        }

        public override Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }

        public override int OpeLogId
        {
            get
            {
                // Each of the four known print formats maps to its own log id; any other format,
                // null included, falls to the default case and gives 0.
                switch (base.PrintFormat)
                {
                    case "A4/横/カラー":
                        return 801030102;

                    case "A4/横/モノクロプリンター用":
                        return 801030103;

                    case "A4/横/OCR用(表題の年分印刷なし)":
                        return 801030104;

                    case "A4/横/OCR用(表題の年分印刷あり)":
                        return 801030105;

                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Format が変更されたとき呼出し
        /// </summary>
        /// <param name="format"></param>
        protected override void OnPrintFormatChanged(string format)
        {
            base.OnPrintFormatChanged(format);
            // The color format hides only the mono view, the mono printer format hides only the
            // OCR view, and both OCR formats hide all three. An unknown format leaves the
            // visibility as it was.
            switch (format)
            {
                case "A4/横/カラー":
                    this.ocrView.Visibility = System.Windows.Visibility.Visible;
                    this.formColorView.Visibility = System.Windows.Visibility.Visible;
                    this.formMonoView.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case "A4/横/モノクロプリンター用":
                    this.ocrView.Visibility = System.Windows.Visibility.Hidden;
                    this.formColorView.Visibility = System.Windows.Visibility.Visible;
                    this.formMonoView.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "A4/横/OCR用(表題の年分印刷なし)":
                case "A4/横/OCR用(表題の年分印刷あり)":
                    this.ocrView.Visibility = System.Windows.Visibility.Hidden;
                    this.formColorView.Visibility = System.Windows.Visibility.Hidden;
                    this.formMonoView.Visibility = System.Windows.Visibility.Hidden;
                    break;
            }
        }

        public override System.Collections.Generic.IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            // The same single page is returned for every print format.
            get { return new PrintStaticPage[] { W_IppanPage1Color }; }
        }
    }
}
