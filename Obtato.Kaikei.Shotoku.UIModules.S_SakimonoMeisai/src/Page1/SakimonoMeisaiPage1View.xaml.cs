/*
 * View for page 1 of the form. The constructor links the view and the presenter to each other,
 * gives the input layer a reference to the page, and binds the input, static and mask layers to
 * the presenter's view model. Zoom rescales the whole page. The print overrides choose an
 * operation-log ID from PrintFormat and expose the monochrome static page as the printable
 * content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    /// <summary>
    /// 先物取引計算明細書の1ページ目（提出書類）を表示するビュー
    /// </summary>
    public partial class SakimonoMeisaiPage1View : PageView, ISakimonoMeisaiPage1View
    {
        private SakimonoMeisaiPage1PagePresenter _presenter;

        /// <summary>
        /// 表面フォーム
        /// </summary>
        public FormLayer FormView { get { return formView; } }

        /// <summary>
        /// 表面モノクロ
        /// </summary>
        public PrintStaticPage sakimonoMeisaiPage1ViewMono { get { return SakimonoMeisaiPage1ViewMono; } }

        public SakimonoMeisaiPage1View(SakimonoMeisaiPage1PagePresenter presenter, IEventAggregator ea)
            : base(ea, "ShinkokuSakimonoMeisai")
        {
            InitializeComponent();
            // The view is its own DataContext; each layer's BindData then sets that layer's
            // context to the view model, which overrides the inherited one.
            DataContext = this;

            _presenter = presenter;
            // This back-reference is required by the presenter's ZoomEventHandler, which calls
            // Page.Zoom.
            _presenter.Page = this;

            //ビューにPageの参照を設定する
            inputView.Page = this;

            //ビューにバインドデータを設定する
            inputView.BindData(_presenter);
            // The three layers are bound to the same presenter, so they all share one view model.
            staticView.BindData(_presenter);
            maskView.BindData(_presenter);
        }

        /// <summary>
        /// 各レイヤーのズーム
        /// </summary>
        /// <param name="value"></param>
        public void Zoom(double value)
        {
             // The percentage is scaled equally on both axes, so 75 gives 0.75. A LayoutTransform
             // makes the surrounding layout re-measure to the new size.
             SakimonoMeisaiPage1.LayoutTransform=new ScaleTransform(value/100.0,value/100.0);
        }

        /// <summary>
        /// 親ウィンドウを取得する
        /// </summary>
        /// <returns>親ウィンドウ</returns>
        public Window GetWindow()
        {
            return GetParentWindow();
        }

        /// <summary>
        /// デフォルト表示にする
        /// </summary>
        public override void SetDefaultVisibility()
        {
            formView.Visibility = Visibility.Visible;
        }

        #region 印刷出力オーバーライド

        /// <summary>
        /// 操作ログ印刷ID
        /// </summary>
        public override int OpeLogId
        {
            get
            {
                // The format strings must match exactly; any other format returns 0. The three IDs
                // share one base value and differ only in the second argument.
                switch (PrintFormat)
                {
                    case "A4/縦/カラー": return OpeLogPrintId.MakeChohyoId(8003001, 2);
                    case "A4/縦/モノクロプリンター用": return OpeLogPrintId.MakeChohyoId(8003001, 3);
                    case "A4/縦/OCR用": return OpeLogPrintId.MakeChohyoId(8003001, 4);
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// このページに含まれているビューの一覧
        /// </summary>
        public override System.Collections.Generic.IEnumerable<PrintPage> Contents
        {
            get
            {
                // Only the monochrome static page is listed here, whatever PrintFormat is set.
                return new PrintStaticPage[]{
                    SakimonoMeisaiPage1ViewMono
                };
            }
        }
        #endregion
    }
}
