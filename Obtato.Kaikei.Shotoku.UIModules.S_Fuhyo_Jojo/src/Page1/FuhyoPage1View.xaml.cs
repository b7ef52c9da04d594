/*
 * Code-behind for page 1 of the sheet. It wires its presenter to itself and to its input, static
 * and mask layers, builds the spotlight list used for notice highlighting, and supplies zoom,
 * print contents and an operation-log id. Page is set on the presenter and on the input layer in
 * the constructor because their event handlers reach back through it. InitializeLightspots is
 * stored in _initializeLightspots to create the spotlight list. SetHensyuOshiraseItem then fills
 * that list, replacing its one named entry on each call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Serialization;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.BizLogic;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.CommonApp.WPF.Control.Dialog;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    /// <summary>
    /// FuhyoPage1View.xaml の相互作用ロジック
    /// </summary>
    public partial class FuhyoPage1View : PageView, IFuhyoPage1View
    {
        #region 変数

        private FuhyoPage1PagePresenter _presenter;

        #endregion

        #region プロパティ

        public NaviLayer NaviLayer { get { return naviView; } }

        public FormLayer FormView { get { return formView; } }

        #endregion

        #region コンストラクタ


        public FuhyoPage1View(FuhyoPage1PagePresenter presenter, IEventAggregator ea)
            : base(ea, "ShinkokuFuhyo")
        {
            // InitializeComponent must run first, because it creates the named elements used
            // below, such as inputView, staticView, maskView and lightbox.
            this.InitializeComponent();
            // The view is its own DataContext, so bindings in this XAML resolve against the view's
            // properties. Each layer's BindData then sets that layer's DataContext to the
            // presenter's data object.
            this.DataContext = this;

            _presenter = presenter;
            // This back-reference is what the presenter's zoom and side-view handlers use.
            _presenter.Page = this;
            this.inputView.Page = this;

            //入力レイヤーデータバインド（プレゼンターを渡す）
            this.inputView.BindData(_presenter);
            //印字レイヤーデータバインド
            this.staticView.BindData(_presenter);
            //マスクレイヤーデータバインド
            this.maskView.BindData(_presenter);


            //スポットライト
            _initializeLightspots = InitializeLightspots;

            // The masking agent gets only the input layer's input controls, and the lightbox is
            // initialized with it before the spotlight list is linked.
            var ma = new MaskingAgent();
            //入力コントロールのみを取得
            ma.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));

            lightbox.Initialize(ma);

            this.lightbox.LinkSpotlightList(base.LightSpots.Values);

            // Turning the lights off whenever the page becomes hidden means no spotlight stays lit
            // while the page is not shown.
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(
               delegate(object sender, DependencyPropertyChangedEventArgs e)
               {
                   //非表示になったらライトオフ
                   if (!(bool)e.NewValue)
                   {
                       this.LightBoxLayer.Lightoff();
                   }
               });

        }

        /// <summary>
        /// 倍率を設定
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
            // The value is a percentage, so 150 gives a ScaleTransform of 1.5 on both axes.
            // LayoutTransform makes the surrounding layout account for the new size.
            this.FuhyoPage1.LayoutTransform = new ScaleTransform(value / 100, value / 100);
        }

        /// <summary>
        /// ウィンドウオブジェクトを取得
        /// </summary>
        /// <returns></returns>
        public Window GetWindow()
        {
            return base.GetParentWindow();
        }

        /// <summary>
        /// 印刷時のページ
        /// </summary>
        public Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage fuhyoPage1ViewColor
        {
            get { return FuhyoPage1ViewColor; }
        }

        /// <summary>
        /// 既定の表示状態を設定します。
        /// </summary>
        public override void SetDefaultVisibility()
        {

            //FormLayerを表示する
            formView.Visibility = Visibility.Visible;
        }
        #endregion

        #region スポットライト関連

        /// <summary>
        /// スポットライト
        /// </summary>
        private void InitializeLightspots()
        {
            // The initializer replaces itself with a no-op, so the list is created and registered
            // only once even if it is invoked again.
            this._initializeLightspots = () => { };
            this._lightSpots = new NaviSpotlist();

            // The list is registered in the Unity container under the name "ShinkokuFuhyoPage1",
            // so it can be resolved from the container by that name.
            this._presenter.Container.RegisterInstance("ShinkokuFuhyoPage1", this._lightSpots);
        }

        public void SetHensyuOshiraseItem(string paramerter)
        {
            // The first two characters are flags for the two bands, and _lightSpots must already
            // exist. "10" highlights only the first band and "11" both, while "00" or a single
            // character returns early. "001" passes this guard but sets neither flag, so an empty
            // spotlight is stored. A null argument throws.
            if (paramerter.IndexOf('1') == -1 || paramerter.Length < 2) { return; }

            // Removing the earlier entry first makes each call replace the named spotlight instead
            // of adding a second one under the same key.
            if (this._lightSpots.ContainsKey("OSHIRASE_確定申告書付表（上場株式等）：1面"))
                this._lightSpots.Remove("OSHIRASE_確定申告書付表（上場株式等）：1面");

            var sp = new Spotlight("OSHIRASE_確定申告書付表（上場株式等）：1面", Paper);

            // For the first flag, the spotlight gets a fixed rectangle and a dynamic highlight
            // that follows the checkbox, and both the field and the checkbox are added as
            // highlighted controls.
            if (paramerter.Substring(0, 1) == "1")
            {
                sp.AddHighlight(new Rect(123, 509, 607, 59.91));
                sp.AddDynamicHighlight(this.inputView.checkBox_株式等に係る譲渡所得等の金額);
                sp.HighlightedControls.AddRange(new FrameworkElement[] {
                    this.inputView.株式等に係る譲渡所得等の金額,
                    this.inputView.checkBox_株式等に係る譲渡所得等の金額 });
            }

            // The second flag repeats the same three steps for 上場株式等による譲渡損失の計算 and its checkbox,
            // with a rectangle starting 47.91 units lower.
            if (paramerter.Substring(1, 1) == "1")
            {
                sp.AddHighlight(new Rect(123, 556.91, 607, 59.91));
                sp.AddDynamicHighlight(this.inputView.checkBox_上場株式等による譲渡損失の計算);
                sp.HighlightedControls.AddRange(new FrameworkElement[] {
                    this.inputView.上場株式等による譲渡損失の計算,
                    this.inputView.checkBox_上場株式等による譲渡損失の計算});
            }

            this._lightSpots.Add(sp.Name, sp);
        }

        /// <summary>
        /// スポットライト
        /// </summary>
        public override LightboxLayer LightBoxLayer
        {
            get { return this.lightbox; }
        }

        #endregion

        #region 抽象メンバの実装

        /// <summary>
        /// 帳票ID(操作ログ)
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // Each print format maps to MakeChohyoId with base 8002001 and variant 2, 3 or 4.
                // For example, "A4/縦/OCR用" gives MakeChohyoId(8002001, 4), and any other format
                // yields 0.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー": return UIModules.Print.OpeLogPrintId.MakeChohyoId(8002001, 2);
                    case "A4/縦/モノクロプリンター用": return UIModules.Print.OpeLogPrintId.MakeChohyoId(8002001, 3);
                    case "A4/縦/OCR用": return UIModules.Print.OpeLogPrintId.MakeChohyoId(8002001, 4);
                    default: return 0;
                }
            }
        }

        /// <summary>
        /// 帳票コンテンツ
        /// </summary>
        public override IEnumerable<Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage> Contents
        {
            get
            {
                // The same single color page is returned whatever PrintFormat is selected.
                return new Obtato.CommonApp.Print.OutputDevice.Controls.PrintStaticPage[] { FuhyoPage1ViewColor };
            }
        }

        #endregion
    }
}
