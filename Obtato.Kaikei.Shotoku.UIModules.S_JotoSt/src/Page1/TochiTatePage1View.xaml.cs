/*
 * Code-behind for a printable page view that binds its presenter's data into its input, static and
 * mask layers and attaches a lightbox with highlight spots. The constructor stores the presenter,
 * binds data, then builds a masking agent over the input controls and links the lightbox to the
 * spotlight list, whose construction is deferred through the _initializeLightspots delegate. Print
 * members expose the page and an operation-log id chosen from the print format, and Zoom rescales
 * the page.
 */
using System;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.Kaikei.Shotoku.Library.CommonLogic.Kinyu;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.CommonLogic;
using Obtato.Kaikei.Shotoku.Library.Tanaoroshi;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Microsoft.Practices.Composite.Events;
using CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using CommonApp.Types.Utilities;
using System.Collections.Generic;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
{
    /// <summary>
    /// TochiTatePage1View.xaml の相互作用ロジック
    /// </summary>
    public partial class TochiTatePage1View : ITochiTatePage1View
    {
        /// <summary>
        /// SetBindData hands this presenter to each layer, so it is assigned in the constructor
        /// before the first binding.
        /// </summary>
        TochiTatePage1PagePresenter _presenter;

        public NaviLayer NaviLayer { get { return naviView; } }
        public FormLayer FormView { get { return formView; } }

        public Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage tochiTatePage1ViewColor { get { return TochiTatePage1ViewColor; } }

        private void InitializeLightspots()
        {
            // Swaps the deferred initializer for a no-op first, so invoking the delegate again
            // neither rebuilds the list nor registers it a second time.
            _initializeLightspots = () => { };

            _lightSpots = new NaviSpotlist();

            // ﾗｲﾄﾎﾞｯｸｽ対象項目リスト作成
            Action<String, Rect, IEnumerable<FrameworkElement>> add_spot =
                (string name, Rect rect, IEnumerable<FrameworkElement> element) =>
                {
                    // Each spotlight pairs a fixed rectangle in page coordinates with dynamic
                    // highlights that follow the given controls, and is stored under its name.
                    var s = new Spotlight(name, Paper);
                    s.AddHighlight(rect);
                    s.HighlightedControls.AddRange(element);
                    foreach (var e in element)
                    {
                        s.AddDynamicHighlight(e);
                    }
                    _lightSpots.Add(name, s);
                };

            // “03J TPage1 OSHIRASE_1面：提出枚数
            add_spot("OSHIRASE_1面：提出枚数", new Rect(572f, 147f, 180f, 45f), Utility.GetShotokuInputControls(inputView.提出, true));
            // “03J TPage1 OSHIRASE_1面：「5面」
            add_spot("OSHIRASE_1面：「5面」", new Rect(112f, 1035f, 145f, 42f), Utility.GetShotokuInputControls(inputView.五面区分, true));

            // Registers the list in the Unity container under this name, so other code can resolve
            // the page's spotlights by that key.
            _presenter.Container.RegisterInstance("ShinkokuJotoShotokuPage1", _lightSpots);
        }

        override public LightboxLayer LightBoxLayer { get { return lightbox; } }

        override public int OpeLogId
        {
            get
            {
                // Example: "A4/縦/OCR用" yields MakeChohyoId(8002301, 4); any unlisted format,
                // including null, falls through and yields 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8002301, 2);

                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8002301, 3);

                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8002301, 4);
                }
                return 0;
            }
        }

        /// <summary>
        /// 画面のコンテンツを返します。
        /// </summary>
        override public System.Collections.Generic.IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                return new[] { TochiTatePage1ViewColor };
            }
        }

        public TochiTatePage1View(TochiTatePage1PagePresenter presenter, Microsoft.Practices.Composite.Events.IEventAggregator ea)
            : base(ea, "KakuteiB")
        {

            this.InitializeComponent();

            // The view is its own data context, so XAML bindings resolve against properties of
            // this class.
            this.DataContext = this;

            _presenter = presenter;
            _presenter.Page = this;

            inputView.Page = this;

            // Passes true so no focus is saved or restored while the view is still being
            // constructed.
            SetBindData(true);

            //ﾗｲﾄﾎﾞｯｸｽ登録
            _initializeLightspots = InitializeLightspots;
            // The masking agent receives the input layer's controls and is given to the lightbox
            // before the spotlight list is linked.
            var ma = new MaskingAgent();
            ma.RegisterItems(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView, true, false));
            lightbox.Initialize(ma);
            lightbox.LinkSpotlightList(LightSpots.Values);

            // Switches the lightbox off whenever the view becomes hidden.
            IsVisibleChanged += (sender, e) =>
            {
                if ((bool)e.NewValue == false)
                    LightBoxLayer.Lightoff();
            };
        }

        /// <summary>
        /// パース変更を行います。
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // Value is a percentage: 150 gives a scale of 1.5 on both axes, and as a layout
            // transform it also resizes the space the page takes.
            TochiTatePage1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// ウィンドウの参照を返します。
        /// </summary>
        /// <returns></returns>
        public Window GetWindow()
        {
            return GetParentWindow();
        }

        /// <summary>
        /// 起動時の表示状態を定義します。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            //入力レイヤー／入力レイヤーの表示にします。
            this.formView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// コントロールにデータをバインドします
        /// </summary>
        public void SetBindData(bool initializing = false)
        {
            // 画面一通りの値が変更される可能性があるため、フォーカスを一旦解除してから値を変更します。
            // 一通り変更した後で、元と同じ位置にフォーカスを移動させます。
            var pre_focus = initializing ? null : this.MoveFocusToParent();

            // データバインドを行います
            inputView.BindData(_presenter);
            staticView.BindData(_presenter);
            maskView.BindData(_presenter);

            // 変更前のフォーカスに戻す
            if (pre_focus != null)
            {
                // Focus is restored only when something was captured; during construction
                // pre_focus is null, so focus is left unchanged.
                pre_focus.Focus();
            }
        }
    }
}
