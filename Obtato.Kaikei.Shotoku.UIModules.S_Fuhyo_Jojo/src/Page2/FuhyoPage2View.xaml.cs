/*
 * Page 2 of the form. The view links itself to its presenter and binds the input and static layers
 * to the presenter's data. It sets up a lightbox that masks the page's input controls. It scales
 * itself for zoom and reports a print log ID chosen by PrintFormat. Its print content is one
 * static page. When the page becomes hidden, the lightbox is switched off.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    /// <summary>
    /// FuhyoPage2View.xaml の相互作用ロジック
    /// </summary>
    public partial class FuhyoPage2View : PageView, IFuhyoPage2View
    {
        #region プロパティ
        FuhyoPage2PagePresenter _presenter;

        /// <summary>
        /// 注釈ナビゲーション箇所を指定するコントロールを返す
        /// </summary>
        public NaviLayer NaviLayer { get { return naviView; } }

        /// <summary>
        /// 帳票印刷に使用される各フォームの箇所を指定するコントロール
        /// </summary>
        public FormLayer FormView { get { return formView; } }

        public PrintStaticPage fuhyoPage2ViewColor { get { return FuhyoPage2ViewColor; } }
        #endregion

        #region コンストラクタ
        public FuhyoPage2View(FuhyoPage2PagePresenter presenter, IEventAggregator ea)
            : base(ea, "ShinkokuFuhyo")
        {
            this.InitializeComponent();
            // Binding to the view itself lets the XAML reach properties such as NaviLayer,
            // FormView and fuhyoPage2ViewColor.
            this.DataContext = this;

            //対応するプレゼンターを記憶
            this._presenter = presenter;
            // The presenter's event handlers call Page, so this back-reference must be set before
            // they can do useful work.
            this._presenter.Page = this;

            // InputLayer casts Page back to FuhyoPage2View to reach Paper when it opens a sliding
            // board.
            inputView.Page = this;
            //データをInputLayerにバインドする
            inputView.BindData(this._presenter);
            //データをStaticLayerにバインドする
            staticView.BindData(this._presenter);

            // InitializeLightspots swaps this delegate for a no-op when it runs, so whatever
            // invokes the delegate creates the spot list only once.
            this._initializeLightspots = this.InitializeLightspots;
            var maskingAgent = new MaskingAgent();
            // Collects the input controls of inputView and registers them with the masking agent,
            // which the lightbox uses to mask them.
            maskingAgent.RegisterItems(Utility.GetShotokuInputControls(this.inputView, true, false));
            this.lightbox.Initialize(maskingAgent);
            this.lightbox.LinkSpotlightList(this.LightSpots.Values);

            this.IsVisibleChanged += (sender, e) =>
            {
                // NewValue is false when the page is hidden, for example on a tab switch, so the
                // highlight does not persist off-screen.
                if (!(bool)e.NewValue)
                {
                    this.LightBoxLayer.Lightoff();
                }
            };
        }
        #endregion

        #region 拡大縮小
        public void Zoom(double value)
        {
            // The value is a percentage: 100 gives scale 1.0 and 150 gives 1.5 on both axes;
            // LayoutTransform makes layout re-measure at the new size.
            this.FuhyoPage2.LayoutTransform = new ScaleTransform((value / 100), (value / 100));
        }
        #endregion

        public override int OpeLogId
        {
            get 
            {
                // All three formats use form code 8002001, combined with a layout ID; any other
                // PrintFormat string yields 0.
                switch (this.PrintFormat)
                {
                    case "A4/縦/カラー":
                        return OpeLogPrintId.MakeChohyoId(8002001, OpeLogShoshikiId.A4_TATE_COLOR);
                    case "A4/縦/モノクロプリンター用":
                        return OpeLogPrintId.MakeChohyoId(8002001, OpeLogShoshikiId.A4_TATE_MONO);
                    case "A4/縦/OCR用":
                        return OpeLogPrintId.MakeChohyoId(8002001, OpeLogShoshikiId.A4_TATE_OCR);
                    default:
                        return 0;
                }
            }
        }

        #region 印刷物のページ構成
        public override IEnumerable<PrintPage> Contents
        {
            // The printed output is the single colour static page, wrapped in a new array on each
            // call.
            get { return new PrintStaticPage[] { this.FuhyoPage2ViewColor }; }
        }
        #endregion

        #region ライトスポット初期化処理

        /// <summary>
        /// ライトスポットの初期化を行う
        /// </summary>
        private void InitializeLightspots()
        {
            // Replacing the delegate first makes later calls do nothing.
            this._initializeLightspots = () => { };

            // The list is created empty, and nothing is added to it here.
            this._lightSpots = new NaviSpotlist();
        }
        #endregion

        public override LightboxLayer LightBoxLayer { get { return this.lightbox; } }

        /// <summary>
        /// 親ウィンドウを返す
        /// </summary>
        public Window GetWindow()
        {
            return base.GetParentWindow();
        }

        public override void SetDefaultVisibility()
        {
            // Only the form layer is reset to visible.
            this.formView.Visibility = Visibility.Visible;
        }
    }
}
