/*
 * Connects the page 2 view to its presenter and lays out its parts. The constructor points the
 * presenter back at this page, binds the static and input layers to the presenter, registers the
 * input controls with a masking agent for the lightbox, and turns the lightbox off when the page
 * is hidden. The print format string decides which overlay layers are visible and which operation
 * log id is reported. Zoom requests come in through the presenter and scale KessanshoPage2.
 * InitializeLightspots builds named spotlight regions over Paper, each linked to one input block's
 * controls, and stores the list in the Unity container under "B_IppanPage2".
 */
namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;

    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UI;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls.TaxationPrintObject;
    using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.Support;

    /// <summary>
    /// Interaction logic for B_IppanPage2.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "レイアウトの関係上コード行数が多くなってしまうため。")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "OpeLogIdに関しては実行に支障はない")]
    public partial class B_IppanPage2 : PageView, IB_IppanPage2
    {
        /// <summary>
        /// Shared with inputView, which keeps its own reference; its Container is also used to
        /// resolve and register the spot list.
        /// </summary>
        private B_IppanPage2Presenter _presenter;

        public B_IppanPage2(B_IppanPage2Presenter presenter, IEventAggregator ea)
            : base(ea, "B_Ippan")
        {
            // Must run first, because staticView, inputView, lightbox and the other named elements
            // only exist after the XAML is loaded.
            this.InitializeComponent();

            // Page-level bindings resolve against this page. inputView replaces its own
            // DataContext with the presenter's BindData in its BindData method.
            this.DataContext = this;

            this._presenter = presenter;
            // The presenter's zoom handler calls back through this reference, so it must be set
            // before any ZoomEvent arrives.
            this._presenter.Page = this;

            this.staticView.BindData(this._presenter);
            this.inputView.BindData(this._presenter);

            // InputLayer's handlers cast this back to B_IppanPage2 to reach Paper, so the handlers
            // depend on it being set here.
            this.inputView.Page = this;

            // InitializeLightspots first replaces this field with an empty delegate, so calling
            // through the field more than once builds the spot list only once.
            this._initializeLightspots = this.InitializeLightspots;

            var magent = new MaskingAgent();
            // Every control returned by the input layer is registered with the masking agent,
            // which the lightbox is then initialized with.
            magent.RegisterItems(inputView.GetShotokuInputControls(true, false));

            lightbox.Initialize(magent);

            lightbox.LinkSpotlightList(this.LightSpots.Values);

            // When IsVisible becomes false, an active lightbox is switched off so it does not stay
            // lit while the page is hidden.
            this.IsVisibleChanged += (sender, e) =>
            {
                if (!(bool)e.NewValue)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }

        public Window GetWindow()
        {
            return this.GetParentWindow();
        }

        /// <summary>
        /// value is a percentage: 150 gives ScaleTransform(1.5, 1.5). A LayoutTransform makes the
        /// surrounding layout reflow to the new size.
        /// </summary>
        public void Zoom(double value)
        {
            this.KessanshoPage2.LayoutTransform = new System.Windows.Media.ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// Same visibility as the "A4/横/カラー" case in OnPrintFormatChanged.
        /// </summary>
        public override void SetDefaultVisibility()
        {
            ocrView.Visibility = System.Windows.Visibility.Visible;
            formColorView.Visibility = System.Windows.Visibility.Visible;
            formMonoView.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void InitializeLightspots()
        {
            // Swapped out before any work is done, so a repeated call through the field does
            // nothing.
            this._initializeLightspots = () => { };

            // The list resolved here is filled and then registered back under the same name, so
            // later resolves of "B_IppanPage2" return the filled instance.
            this._lightSpots = this._presenter.Container.Resolve<NaviSpotlist>("B_IppanPage2");

            // Builds one Spotlight on Paper with a single highlight rectangle and the given
            // controls, and adds it to the list under its name.
            Action<string, Rect, List<FrameworkElement>> addLightboxSpots = (name, rect, element) =>
            {
                Spotlight spotlight = new Spotlight(name, this.Paper);
                spotlight.AddHighlight(rect);
                spotlight.HighlightedControls.AddRange(element);
                this._lightSpots.Add(name, spotlight);
            };

            // Each Rect is (x, y, width, height) in Paper coordinates. For example, the first spot
            // covers x 437 to 1007 and y 46 to 256.
            addLightboxSpots("OSHIRASE_2ページ：給料賃金の内訳", new Rect(437, 46, 570, 210), this.inputView.BlockC.GetShotokuInputControls(true));
            addLightboxSpots("OSHIRASE_2ページ：専従者給与の内訳", new Rect(437, 232, 570, 186), this.inputView.BlockD.GetShotokuInputControls(true));
            addLightboxSpots("OSHIRASE_2ページ：地代家賃の内訳", new Rect(437, 392, 570, 168), this.inputView.BlockG.GetShotokuInputControls(true));
            addLightboxSpots("OSHIRASE_2ページ：貸倒引当金繰入額の計算", new Rect(49, 537, 388, 190), this.inputView.BlockE.GetShotokuInputControls(true));
            addLightboxSpots("OSHIRASE_2ページ：月別売上（収入）金額及び仕入金額：うち軽減税率対象", new Rect(49, 483, 388, 45), this.inputView.うち軽減税率対象.GetShotokuInputControls(true));

            this._presenter.Container.RegisterInstance<NaviSpotlist>("B_IppanPage2", this._lightSpots);

            // If a deferred message action was set on the list, it runs only after all five spots
            // have been added.
            if (this._lightSpots.LazyInitializeMessage != null)
            {
                this._lightSpots.LazyInitializeMessage();
            }
        }

        #region LightBoxLayer
        public override LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Each known print format maps to its own id. Any other string, including null, gives 0.
        /// </summary>
        public override int OpeLogId
        {
            get
            {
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
        /// The base handler runs first. Both OCR formats collapse all three overlay layers, and an
        /// unrecognized format leaves the current visibility unchanged.
        /// </summary>
        protected override void OnPrintFormatChanged(string format)
        {
            base.OnPrintFormatChanged(format);

            switch (format)
            {
                case "A4/横/カラー":
                    ocrView.Visibility = System.Windows.Visibility.Visible;
                    formColorView.Visibility = System.Windows.Visibility.Visible;
                    formMonoView.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case "A4/横/モノクロプリンター用":
                    ocrView.Visibility = System.Windows.Visibility.Collapsed;
                    formColorView.Visibility = System.Windows.Visibility.Visible;
                    formMonoView.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "A4/横/OCR用(表題の年分印刷あり)":
                case "A4/横/OCR用(表題の年分印刷なし)":
                    ocrView.Visibility = System.Windows.Visibility.Collapsed;
                    formColorView.Visibility = System.Windows.Visibility.Collapsed;
                    formMonoView.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// B_IppanPage2Color is returned as the only printable page, whatever the print format.
        /// </summary>
        public override IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                return new[]
                {
                    this.B_IppanPage2Color,
                };
            }
        }
    }
}
