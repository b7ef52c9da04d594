/*
 * Defines the monochrome A4 single-sheet print form. It reuses A4ColorPage, applies the print view
 * presenter's scale to both directions, and passes a monochrome A4PrintFormModel to the form and
 * static layers. It builds a one-page test print the same way the color form does.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4
{
    class A4MonochromeForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "A4単票（モノクロ）"; }
        }

        public A4MonochromeForm(IUnityContainer container)
            : base(container)
        {
            // As in the color form, the base class's printsNotBorder flag is cleared.
            printsNotBorder = false;
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // The page class is the same one the color form uses, so color versus monochrome is
            // decided only by the model below.
            var page = new A4ColorPage();

            var printViewPresenter = localContainer.Resolve<PrintFrame.PrintViewPresenter>();

            page.PrintPage.PaperStretchHeight = printViewPresenter.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = printViewPresenter.ScaleControl.Scale;

            // With false, both upper brushes become the opaque black monoColor brush, and IsColor
            // is false for anything bound to it.
            var model = new A4PrintFormModel(false);
            page.FormLayer.DataContext = model;
            ((StaticLayer)page.StaticLayer).SetPrintColor(model);

            return page;
        }

        /// <summary>
        /// テスト印刷用ページ作成
        /// </summary>
        /// <param name="isPreview">印刷プレビューかどうか</param>
        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var pages = new List<PrintPage>();

            // One test model from the container yields a list holding that single page.
            var gensenChoshuhyoModel = Utilities.UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(localContainer);

            var basePage = GeneratePrintablePage(false, gensenChoshuhyoModel);

            pages.Add(basePage.PrintPage);
            return pages;
        }
    }
}
