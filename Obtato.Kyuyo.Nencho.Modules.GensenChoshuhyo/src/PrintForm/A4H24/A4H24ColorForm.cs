/*
 * Builds the colour A4 single-sheet page for the shared print-form base class. Each new page is
 * scaled to the preview's current zoom and bound to a colour A4H24PrintFormModel, and that model
 * also sets the static layer's print colours. Test printing instead passes the container's sample
 * model through the base class's GeneratePrintablePage.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H24 {
    class A4H24ColorForm : GensenChoshuhyoPrintFormBase {
        public override string FormName {
            get { return "A4単票（カラー）"; }
        }

        public A4H24ColorForm(IUnityContainer container)
            : base(container) {
            printsNotBorder = false;
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            var page = new A4H24ColorPage();

            var viewPresenter = localContainer.Resolve<PrintViewPresenter>();
            // Width and height get the same factor, so the page keeps its proportions at whatever
            // zoom the scale control holds.
            page.PrintPage.PaperStretchHeight = viewPresenter.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = viewPresenter.ScaleControl.Scale;

            //印刷文字色のセットと印刷内容の入力
            var model = new A4H24PrintFormModel(true);
            page.FormLayer.DataContext = model;
            (page.StaticLayer as StaticLayer).SetPrintColor(model);

            return page;
        }

        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview) {
            var visualList = new List<PrintPage>();
            var model = localContainer.GetForTestPrintGensenChoshuhyoModel();

            // The test output is one page built from sample data, not from any employee selection.
            var parsedPage = GeneratePrintablePage(false, model);

            visualList.Add(parsedPage.PrintPage);

            return visualList;
        }
    }
}
