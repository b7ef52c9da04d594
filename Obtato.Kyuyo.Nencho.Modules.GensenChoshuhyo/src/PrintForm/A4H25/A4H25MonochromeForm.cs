/*
 * Supplies the monochrome A4 single-sheet layout for the A4H25 pages on the shared print-form base
 * by reusing the A4H25 color page. A new page is scaled to the presenter's zoom. One model built
 * with isColor false is bound to the form layer and handed to the static layer for its print
 * colors. Test output is one page built from the container's test model.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H25
{
    internal class A4H25MonochromeForm : GensenChoshuhyoPrintFormBase
    {
        #region Overrides IPrintForm

        public override string FormName
        {
            get { return "A4単票（モノクロ）"; }
        }

        #endregion

        public A4H25MonochromeForm(IUnityContainer container)
            : base(container)
        {
            this.printsNotBorder = false;
        }

        #region Overrides GensenChoshuhyoPrintFormBase

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            var page = new A4H25ColorPage();
            var presenter = localContainer.Resolve<PrintViewPresenter>();
            page.PrintPage.PaperStretchHeight = presenter.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = presenter.ScaleControl.Scale;

            var model = new A4H25PrintFormModel(isColor: false);
            // The cast that follows requires the page's static layer to be this namespace's
            // StaticLayer; any other type throws InvalidCastException.
            page.FormLayer.DataContext = model;
            ((Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H25.StaticLayer)page.StaticLayer).SetPrintColor(model);

            return page;
        }

        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var testList = new List<PrintPage>();
            var gensenChoshuhyoModel = UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(localContainer);

            // The caller's isPreview flag is ignored, and the page is always generated as for
            // printing.
            GensenChosyuhyoPrintPageBase generatedPage = this.GeneratePrintablePage(isPreview: false, model: gensenChoshuhyoModel);
            testList.Add(generatedPage.PrintPage);

            return testList;
        }

        #endregion
    }
}
