/*
 * Page 2 view that shows the presenter's bound data in mask, input and static layers. It supplies
 * zoom, its print contents, an operation-log id for each print format, and a lightbox spotlight
 * for the transfer-price field. The constructor links itself to the presenter and the input layer,
 * binds the layers, and stores InitializeLightspots to run later instead of calling it.
 * SetBindData rebinds the layers after the presenter's data changes while keeping keyboard focus
 * where it was.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;

using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// TochiTatePage2View.xaml の相互作用ロジック
    /// </summary>
    public partial class TochiTatePage2View : MultiPageView, ITochiTatePage2View
    {
        private TochiTatePage2PagePresenter _presenter = null;

        public FormLayer FormView { get { return formView; } }
        public NaviLayer NaviLayer { get { return naviView; } }
        public PrintStaticPage tochiTatePage2ViewColor { get { return TochiTatePage2ViewColor; } }

        /// <summary>
        /// The presenter's Page and inputView.Page are set before SetBindData, so anything reached
        /// while binding can already refer back to this view.
        /// </summary>
        public TochiTatePage2View(TochiTatePage2PagePresenter presenter, IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            InitializeComponent();
            this.DataContext = this;
            _presenter = presenter;
            _presenter.Page = this;
            inputView.Page = this;
            SetBindData(true);
            // Stored rather than called, so the spot list is built only when this delegate is
            // first invoked.
            _initializeLightspots = InitializeLightspots;

            MaskingAgent agent = new MaskingAgent();
            agent.RegisterItems(Utility.GetShotokuInputControls(inputView, true));
            this.lightbox.Initialize(agent);
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);
            // Hiding the view turns the lightbox off, so no highlight stays on screen after the
            // user leaves the page.
            this.IsVisibleChanged += (sender, e) =>
                {
                    if (!(bool)e.NewValue)
                    {
                        this.LightBoxLayer.Lightoff();
                    }
                };
        }

        /// <summary>
        /// The value is a percentage applied to both axes: 150 gives a scale of 1.5, and 100 leaves
        /// the page at its natural size.
        /// </summary>
        public void Zoom(double value)
        {
            this.TochiTatePage2.LayoutTransform = new ScaleTransform((double)(value / 100), (double)(value / 100));
        }

        public Window GetWindow()
        {
            return GetParentWindow();
        }

        public override void SetDefaultVisibility()
        {
            formView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The delegate is replaced with an empty one first, so any later call does nothing and the
        /// spots are built and registered only once.
        /// </summary>
        private void InitializeLightspots()
        {
            this._initializeLightspots = delegate() { };
            this._lightSpots = new NaviSpotlist();
            Action<string, Rect, IEnumerable<FrameworkElement>> addSpotlightRegion = delegate(string name, Rect rect, IEnumerable<FrameworkElement> element)
            {
                var sl = new Library.UserCtrls.LightboxLayer.Spotlight(name, this.Paper);
                sl.AddHighlight(rect);
                sl.HighlightedControls.AddRange(element);

                foreach (var node in element)
                {
                    sl.AddDynamicHighlight(node);
                }

                this._lightSpots.Add(name, sl);
            };
            // A single region made of a fixed rectangle on Paper plus the input controls inside
            // 譲渡価額, each of which also gets a dynamic highlight.
            addSpotlightRegion("OSHIRASE_2面：譲渡価額", new Rect(428, 591, 269, 108), Utility.GetShotokuInputControls(inputView.譲渡価額, true));
            // Registered in the container under a fixed name so other code can resolve this page's
            // spot list.
            this._presenter.Container.RegisterInstance<NaviSpotlist>("ShinkokuJotoShotokuPage2", this._lightSpots);
        }

        public override Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
        {
            get { return lightbox; }
        }

        #region IPrintablePages
        /// <summary>
        /// 印刷ページ
        /// </summary>
        public override IEnumerable<PrintPage> Contents
        {
            get
            {
                return new PrintStaticPage[] { TochiTatePage2ViewColor };
            }
        }

        /// <summary>
        /// Maps the selected print format to a log id built from the same base number with variant
        /// 2, 3 or 4; any other format, including null, yields 0.
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                switch (this.PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8002301, 2);

                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8002301, 3);

                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8002301, 4);

                    default:
                        return 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// During construction there is no earlier focus to keep. Otherwise focus is moved to the
        /// parent while the layers are rebound, and then returned to the element that had it, if
        /// there was one.
        /// </summary>
        public void SetBindData(bool initializing = false)
        {
            var prevFocus = initializing ? null : this.MoveFocusToParent();

            this.maskView.BindData(_presenter);
            this.inputView.BindData(_presenter);
            this.staticView.BindData(_presenter);

            if (prevFocus != null)
            {
                prevFocus.Focus();
            }
  
        }
    }
}
