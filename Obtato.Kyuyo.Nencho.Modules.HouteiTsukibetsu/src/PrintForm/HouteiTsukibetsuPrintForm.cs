/*
 * Builds the pages the print frame shows and prints for the monthly breakdown report. Each preview
 * or print iterator creates a fresh HouteiTsukibetsuPrintPage and sets A3 paper, scale and offset
 * from the print view presenter. It binds the page to the data collection and header model
 * registered under ReportName and yields that page's single repeat page. currentRecordNum carries
 * over between calls, so page control is reset only when the number of rows that fit on a page
 * changes. Test printing, My Number printing and job separation all report as unsupported.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Microsoft.Practices.Unity;
using IPrintForm = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.IPrintForm;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.PrintForm
{
    public class HouteiTsukibetsuPrintForm : IPrintForm
    {
        #region フィールド

        /// <summary>IoCコンテナ</summary>
        protected readonly IUnityContainer _container;

        /// <summary>
        /// Displayable record count of the page built last time. It starts at 0, so the first build
        /// resets page control unless that page fits no records.
        /// </summary>
        private int currentRecordNum;

        #endregion // フィールド

        #region プロパティ
        public string ReportName
        {
            get { return HouteiTsukibetsuModule.ReportName; }
        }
        public string FormName
        {
            get { return "法定調書合計表内訳（月別）"; }
        }
        public bool CanTestPrint
        {
            get { return false; }
        }
        /// <summary>
        /// These three flags, together with CanTestPrint, tell the frame that this form offers none
        /// of these options.
        /// </summary>
        public bool CanPrintMynumber { get { return false; } }
        public bool CanPrintIgnoreMynumber { get { return false; } }
        public bool CanSeparateJobs{ get { return false; } }
        #endregion

        #region コンストラクタ
        public HouteiTsukibetsuPrintForm(IUnityContainer container)
        {
            this._container = container;
        }
        #endregion

        #region メソッド画面生成

        /// -------------------------------------------------
        /// <summary>
        ///     印刷フォームの用紙サイズとスケーリング設定をアプリケーションサイズに合わせて設定します。(2008/07/12) </summary>
        /// <param name="page"></param>
        /// <history>
        ///     2008/07/12
        /// </history>
        /// -------------------------------------------------
        private void ApplyPrintTicket(KyuyoPrintRepeatPageEx page)
        {
            // Paper settings come from the printer currently chosen in the print view, with A3 as
            // the requested size.
            var pf = _container.Resolve<PrintViewPresenter>();
            var ptControl = pf.PrinterControl;
            var printTicket = ptControl.CurrentWriter.OutputDeviceInfo.InternalObject as System.Printing.PrintTicket;
            PrintPageUtility.SetPageSize(printTicket, page, PaperSize.A3);
            // The same scale is used on both axes, so the page keeps its proportions.
            page.PaperStretchHeight = pf.ScaleControl.Scale;
            page.PaperStretchWidth = pf.ScaleControl.Scale;

            // オフセット
            var offsetX = pf.OffsetControl.OffsetX;
            var offsetY = pf.OffsetControl.OffsetY;
            page.PaperOffset = new Point
            {
                X = offsetX,
                Y = offsetY
            };

            // ヘッダー長の設定
            double headWidth = PrintPageUtility.GetPageMediaSize(printTicket, page.PaperSize).Width;
            // HeaderWidth is static, so it is shared by every KyuyoPrintHeader. It is set to the
            // media width less 80; for example, a width of 1000 gives a header of 920.
            KyuyoPrintHeader.HeaderWidth = headWidth - 80;
        }

        /// -------------------------------------------------
        /// <summary>
        ///     表示するデータをDataContextに設定する。(2008/08/12) </summary>
        /// <param name="page">
        ///     印刷ページ</param>
        /// <history>
        ///     2008/08/12
        /// </history>
        /// -------------------------------------------------
        private void SetDataContext(HouteiTsukibetsuPrintPage page)
        {
            // The cast holds because the module registered HouteiTsukibetsuModelForPrintCollection
            // for this interface and name. As a container-controlled singleton, it is the same
            // collection on every call.
            var viewCollection = (HouteiTsukibetsuModelForPrintCollection)this._container.Resolve<IModelCollectionForPrint>(HouteiTsukibetsuModule.ReportName);
            var pf = _container.Resolve<PrintViewPresenter>();
            var header = _container.Resolve<HeaderFooterModel>(ReportName);

            var modelCollection = new HouteiTsukibetsuPrintModelCollection<IModelForPrint>(viewCollection, page, pf.PageControlModel, header);

            // Runs before Update, so any page-control reset happens before the records are laid
            // out on the page.
            InitializePageNoForChangingRecordNum(page, modelCollection);

            // ToList takes a snapshot of the records as they stand now.
            modelCollection.Update(viewCollection.ModelForPrintEnum.ToList());
            page.DataContext = modelCollection;

            // ヘッダ情報の渡し
            KyuyoPrintHeader.HeaderFooterModel = header;
        }

        /// <summary>
        /// Compares rows per page for the current layout with the previous call. For example, if
        /// the count was 30 last time and 28 now, InitializePageControl runs and 28 is stored; if
        /// it is 30 again, nothing is reset.
        /// </summary>
        private void InitializePageNoForChangingRecordNum(HouteiTsukibetsuPrintPage page, HouteiTsukibetsuPrintModelCollection<IModelForPrint> printModel)
        {
            int count = page.PrintPageData.GetDisplayableRecordCount();
            
            if (this.currentRecordNum != count)
            {
                printModel.InitializePageControl();
                this.currentRecordNum = count;
            } 
        }

        #endregion

        #region メソッドからビュー

        /// -------------------------------------------------
        /// <summary>
        ///     プレビュー用のイテレータ (2008/08/24) </summary>
        /// <returns>
        ///     プレビュー用のイテレータ。</returns>
        /// <history>
        ///     2008/08/24
        /// </history>
        /// -------------------------------------------------
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // Because this is an iterator, none of these steps run, including ApplyPrintTicket,
            // until the caller starts enumerating.
            var page = new HouteiTsukibetsuPrintPage();
            page.CreatesAsPreview = true;
            this.ApplyPrintTicket(page.PrintPageData);
            this.SetDataContext(page);
            yield return page.PrintPageData;
        }

        /// -------------------------------------------------
        /// <summary>
        ///     テスト印刷用のイテレータ (2008/09/29) </summary>
        /// <param name="isPreview">
        ///     プレビューかどうか</param>
        /// <returns>
        ///     テスト印刷用。</returns>
        /// <history>
        ///     2008/09/29
        /// </history>
        /// -------------------------------------------------
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // Test print ignores isPreview and yields exactly what the preview yields.
            return this.GetSourceVisualPreview();
        }

        /// -------------------------------------------------
        /// <summary>
        ///     印字用のイテレータ (2008/08/24) </summary>
        /// <returns>
        ///     印刷用のイテレータ。</returns>
        /// <history>
        ///     2008/08/24
        /// </history>
        /// -------------------------------------------------
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // Same build as the preview. The range copy below happens only on this print path.
            var page = new HouteiTsukibetsuPrintPage();
            page.CreatesAsPreview = false;
            this.ApplyPrintTicket(page.PrintPageData);
            this.SetDataContext(page);

            //ビューモデルに印刷範囲を保持しておく
            //（注意：プレビューに行く場合は吸われてはいけない）
            var printVM = this._container.Resolve<PrintViewPresenter>();
            var printer = printVM.PrinterControl;
            var range = printVM.RangeControl.RangeList;
            // ToList gives the writer its own list, so later changes to the range control's list
            // do not alter the stored range.
            printer.CurrentWriter.OutputDeviceInfo.Range = range != null ? printVM.RangeControl.RangeList.ToList() : null;

            yield return page.PrintPageData;
        }
        #endregion

        #region メソッド画面イベント
        /// <summary>
        /// The form does no work on show or close; its only state across calls is currentRecordNum.
        /// </summary>
        public void OnShow()
        {
        }
        
        public void OnClosed()
        {
        }
        #endregion
    }
}
