/*
 * Code-behind for a page view for the fourth page of the transfer return. It binds its input and
 * static layers to a presenter, scales the form when zoomed, and maps the chosen print format to
 * an operation-log form ID. The constructor links the presenter and the input layer back to this
 * view, binds data, then sets up a lightbox that masks the input controls. Highlight spots for the
 * form's sections are built once, on demand, and registered by name in the presenter's container
 * so print output can find them.
 */
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4
{
    /// <summary>
    /// 譲渡申告書第四表
    /// </summary>
    public partial class TochiTatePage4View : MultiPageView, ITochiTatePage4View
    {
        /// <summary>ナビレイヤー</summary>
        public NaviLayer NaviLayer
        {
            get { return this.naviView; }
        }

        /// <summary>
        /// フォームレイヤー
        /// </summary>
        public FormLayer FormView
        {
            get { return this.formView; }
        }

        /// <summary>第4表のプレゼンター</summary>
        private TochiTatePage4PagePresenter _presenter = null;

        /// <summary>
        /// Exposes the same colour print page that Contents returns, under a camel-cased name.
        /// </summary>
        public PrintStaticPage tochiTatePage4ViewColor { get { return TochiTatePage4ViewColor; } }

        /// <summary>
        /// 譲渡申告書第四表
        /// </summary>
        /// <param name="presenter">譲渡申告書第四表のViewPresenter</param>
        public TochiTatePage4View(TochiTatePage4PagePresenter presenter, IEventAggregator ea)
            : base(ea, "KakuteiB")
        {
            InitializeComponent();
            DataContext = this;
            this._presenter = presenter;
            // Both back-links are set before SetBindData, so binding runs with the presenter
            // already pointing at this view.
            this._presenter.Page = this;
            this.inputView.Page = this;

            // Passing true skips the focus move that a later rebind performs.
            SetBindData(true);

            // Stores the spot builder as a deferred action. InitializeLightspots swaps it for a
            // no-op when it runs, so spots are built at most once through this delegate.
            _initializeLightspots = InitializeLightspots;

            var agent = new MaskingAgent();
            agent.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));//入力項目をライトボックスの対象として追加

            // The lightbox gets the mask agent before the spot list is linked to it.
            lightbox.Initialize(agent);
            lightbox.LinkSpotlightList(this.LightSpots.Values);

            // For IsVisibleChanged, e.NewValue is a boxed bool, so the direct cast in the handler
            // matches the event's value type.
            this.IsVisibleChanged += (sender, e) =>
            {
                //見えなくなったら、ライトスポットを消す
                if ((bool)e.NewValue == false)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }
        /// <summary>
        /// 帳票の倍率を設定する
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // The value is a percentage: 150 gives a scale of 1.5 on both axes. A LayoutTransform,
            // unlike a render transform, makes the surrounding layout reflow to the scaled size.
            TochiTatePage4.LayoutTransform = new ScaleTransform(value / 100.0, value / 100.0);
        }

        /// <summary>
        /// ビューが属するWindowを取得する
        /// </summary>
        /// <returns></returns>
        public Window GetWindow() { return base.GetParentWindow(); }

        /// <summary>
        /// デフォルトのViewの表示もしくは非表示状態を設定する。
        /// </summary>
        public override void SetDefaultVisibility()
        {
            this.formView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// ライトスポットを初期化する
        /// </summary>
        private void InitializeLightspots()
        {
            // Replaced first, so any later call through the delegate does nothing and the list is
            // not rebuilt.
            _initializeLightspots = () => { };
            _lightSpots = new NaviSpotlist();
            // Each spot pairs a rectangle on Paper with the input controls it lights up. The four
            // sub-section spots below also light the whole 譲渡所得金額 control through Concat.
            var ls = new Spotlight("OSHIRASE_4面：譲渡所得金額の計算をします。", Paper);

            ls.AddHighlight(new Rect(37, 652, 696, 423));// 譲渡所得金額等の計算
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.譲渡所得金額, true));

            // Spots are keyed by their Name in the list.
            _lightSpots.Add(ls.Name, ls);

            ls = new Spotlight("OSHIRASE_4面：6-(1)「特例適用条文」", Paper);
            ls.AddHighlight(new Rect(104, 734, 101, 162));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.特例適用条文1, true).Concat(new[] { this.inputView.譲渡所得金額 }));

            _lightSpots.Add(ls.Name, ls);


            ls = new Spotlight("OSHIRASE_4面：6-(2)「特例適用条文」", Paper);
            ls.AddHighlight(new Rect(104, 913, 101, 162));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.特例適用条文2, true).Concat(new[] { this.inputView.譲渡所得金額 }));

            _lightSpots.Add(ls.Name, ls);

            ls = new Spotlight("OSHIRASE_4面：6-(1)「区分」", Paper);
            ls.AddHighlight(new Rect(37, 734, 82, 162));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.区分1, true).Concat(new[] { this.inputView.譲渡所得金額 }));

            _lightSpots.Add(ls.Name, ls);

            ls = new Spotlight("OSHIRASE_4面：6-(2)「区分」", Paper);

            ls.AddHighlight(new Rect(37, 913, 82, 162));
            ls.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.区分2, true).Concat(new[] { this.inputView.譲渡所得金額 }));

            _lightSpots.Add(ls.Name, ls);

            // ライトスポットリストをDIで登録して出力帳票側に教える
            this._presenter.Container.RegisterInstance("ShinkokuJotoShotokuPage4", this._lightSpots);
        }

        /// <summary>帳票固有のライトボックスレイヤーを取得します。</summary>
        public override LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }

        /// <summary>このビューが持つ帳票のコレクション</summary>
        public override System.Collections.Generic.IEnumerable<PrintPage> Contents
        {
            get
            {
                // A new one-element array is created on each get.
                return new Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage[]{
                    TochiTatePage4ViewColor
                };
            }
        }

        /// <summary>印刷様式IDの取得</summary>
        public override int OpeLogId
        {
            get
            {
                // Any other format, including null, matches no case and falls through to return 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー": return OpeLogPrintId.MakeChohyoId(8002301, 2);
                    case "A4/縦/モノクロプリンター用": return OpeLogPrintId.MakeChohyoId(8002301, 3);
                    case "A4/縦/OCR用": return OpeLogPrintId.MakeChohyoId(8002301, 4);
                }

                return 0;
            }

        }

        #region　IViewMember

        /// <summary>印刷入力フォームにデータをBindするメソッド※初期化処理で実行されています。</summary>
        public void SetBindData(bool initializing = false)
        {
            // On a rebind, the element returned by MoveFocusToParent gets focus back after
            // binding. During construction the focus move is skipped and parent stays null.
            var parent = initializing == false ? MoveFocusToParent() : null;

            // The input layer is bound before the static layer, both from the same presenter.
            this.inputView.BindData(this._presenter);
            this.staticView.BindData(this._presenter);

            if (parent != null) parent.Focus();
        }
        #endregion
    }
}
