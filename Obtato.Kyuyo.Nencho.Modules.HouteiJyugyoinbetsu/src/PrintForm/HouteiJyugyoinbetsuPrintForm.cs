/*
 * Produces the single repeating print page for the per-employee statutory summary, for both
 * preview and printing. Each request creates a fresh page and applies the current printer's A4
 * size, scale and offset from the print view presenter. It then binds a paging model built from
 * the named print collection and the header/footer model. Because the Get methods are iterators,
 * all of this runs only when the caller enumerates the result. For printing, the user's page range
 * is also copied onto the output device.
 */
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.PrintForm
{
    public class HouteiJyugyoinbetsuPrintForm : IPrintForm
    {
        protected readonly IUnityContainer _container;
        /// <summary>
        /// The records-per-page count last used to initialize paging; starting at 0 makes the first
        /// binding initialize paging whenever a page holds any records.
        /// </summary>
        private int currentRecordNum = 0;

        /// <summary>
        /// Also used as the container registration name for the print collection and the
        /// header/footer model.
        /// </summary>
        public string ReportName { get { return "法定調書合計表内訳_従業員別#"; } }
        public string FormName { get { return "法定調書合計表内訳（従業員別）"; } }
        public bool CanTestPrint { get { return false; } }
        public bool CanPrintMynumber { get { return false; } }
        public bool CanPrintIgnoreMynumber { get { return false; } }
        public bool CanSeparateJobs { get { return false; } }

        public HouteiJyugyoinbetsuPrintForm(IUnityContainer container)
        {
            _container = container;
        }

        private void ApplyPrintTicket(KyuyoPrintRepeatPageEx page)
        {
            var printViewPresenter = _container.Resolve<PrintViewPresenter>();
            var printer = printViewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo;
            var printTicket = printer.InternalObject as PrintTicket;

            PrintPageUtility.SetPageSize(printTicket, page, PaperSize.A4);

            // The same scale is applied to both axes, so the page keeps its proportions.
            page.PaperStretchHeight = printViewPresenter.ScaleControl.Scale;
            page.PaperStretchWidth = printViewPresenter.ScaleControl.Scale;

            var offsetX = printViewPresenter.OffsetControl.OffsetX;
            var offsetY = printViewPresenter.OffsetControl.OffsetY;

            page.PaperOffset = new System.Windows.Point(offsetX, offsetY);

            // 用紙余白分を差っ引く (-80)してヘッダの幅を設定する
            KyuyoPrintHeader.HeaderWidth = PrintPageUtility.GetPageMediaSize(printTicket, page.PaperSize).Width - 80;
        }

        private void SetDataContext(HouteiJyugyoinbetsuPrintPage page)
        {
            var printModelCollection = _container.Resolve<IModelCollectionForPrint>("法定調書合計表内訳_従業員別#") as HouteiJyugyoinbetsuModelForPrintCollection;
            var printViewPresenter = _container.Resolve<PrintViewPresenter>();
            var headerFooterModel = _container.Resolve<HeaderFooterModel>(ReportName);
            var printModel = new HouteiJyugyoinbetsuPrintModelCollection<IModelForPrint>(printModelCollection, page, printViewPresenter.PageControlModel, headerFooterModel);

            // Paging is reset only when the records-per-page count differs from the previous call,
            // which keeps the current page position across rebinds with the same layout.
            InitializePageNoForChangingRecordNum(page, printModel);    // UpdateメソッドでNullModelが末尾に来るよう、リストを更新する前に一度 要素修正済みのリストで個数を取得する
            printModel.Update(printModelCollection.ModelForPrintEnum.ToList());

            page.DataContext = printModel;
            KyuyoPrintHeader.HeaderFooterModel = headerFooterModel;
        }

        private void InitializePageNoForChangingRecordNum(HouteiJyugyoinbetsuPrintPage page, HouteiJyugyoinbetsuPrintModelCollection<IModelForPrint> printModel)
        {
            var displayableRecordCount = page.PrintPageData.GetDisplayableRecordCount();    // 1ページに表示する最大件数
            if (currentRecordNum != displayableRecordCount)
            {
                printModel.InitializePageControl();
                currentRecordNum = displayableRecordCount;
            }
        }

        #region IPrintForm

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // The preview page is built the same way as the print page, differing only in
            // CreatesAsPreview and not setting a page range.
            var page = new HouteiJyugyoinbetsuPrintPage() { CreatesAsPreview = true };

            ApplyPrintTicket(page.PrintPageData);
            SetDataContext(page);

            yield return page.PrintPageData;
        }

        /// <summary>
        /// Test printing is not offered (CanTestPrint is false); this just reuses the preview.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview) { return GetSourceVisualPreview(); }

        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            var page = new HouteiJyugyoinbetsuPrintPage() { CreatesAsPreview = false };
            ApplyPrintTicket(page.PrintPageData);
            SetDataContext(page);

            var viewPresenter = _container.Resolve<PrintViewPresenter>();
            var printer = viewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo;
            var range = viewPresenter.RangeControl.RangeList;
            // A null range list stays null on the device; otherwise a copy of the selected ranges
            // is assigned.
            printer.Range = range != null ? viewPresenter.RangeControl.RangeList.ToList() : null;

            yield return page.PrintPageData;
        }

        #endregion IPrintForm


        public void OnShow() { }
        public void OnClosed() { }
    }
}
