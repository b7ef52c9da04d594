/*
 * Defines the color A4 single-sheet print form. CreatePrintPageObject builds an A4ColorPage and
 * stretches it to the print view presenter's current scale. It then hands one color
 * A4PrintFormModel to both the page's form layer, as its DataContext, and its static layer,
 * through SetPrintColor. GetSourceVisualTest builds a one-page test print from a test model taken
 * from the container.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4
{

    class A4ColorForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "A4単票（カラー）"; }
        }

        public A4ColorForm(IUnityContainer container)
            : base(container)
        {
            // Clears the base class's printsNotBorder flag for this form, which the OP386, OP938,
            // Kalbas and MC-3 forms do not touch.
            printsNotBorder = false;
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            var page = new A4ColorPage();
            var printViewPresenter = localContainer.Resolve<PrintViewPresenter>();
            // Height and width take the same scale, so the page keeps its proportions at whatever
            // zoom the presenter currently shows.
            page.PrintPage.PaperStretchHeight = printViewPresenter.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = printViewPresenter.ScaleControl.Scale;

            // Passing true makes the model carry its two distinct color brushes instead of black.
            var model = new A4PrintFormModel(true);
            // The same model feeds the form layer's bindings and the static layer's foregrounds.
            // The cast below assumes the page's static layer is the A4 StaticLayer, and any other
            // control type would throw InvalidCastException.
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

            // The test model comes from the container, so the resulting list always holds exactly
            // one page built from it.
            var gensenChoshuhyoModel = Utilities.UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(localContainer);

            var basePage = GeneratePrintablePage(false, gensenChoshuhyoModel);

            pages.Add(basePage.PrintPage);
            return pages;
        }
    }
}
