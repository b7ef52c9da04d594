/*
 * Supplies the monochrome A4 single-sheet layout on the shared print-form base by reusing the
 * A4H24 color page. CreatePrintPageObject scales a new page to the presenter's current zoom. It
 * builds one model with isColor false, binds it to the form layer and hands it to the static layer
 * to set its print colors. Test output is a single page built from the container's test model.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H24
{
    internal class A4H24MonochromeForm : GensenChoshuhyoPrintFormBase
    {
        #region Overrides IPrintForm

        public override string FormName
        {
            get { return "A4単票（モノクロ）"; }
        }

        #endregion

        public A4H24MonochromeForm(IUnityContainer container)
            : base(container)
        {
            this.printsNotBorder = false;
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            var page = new A4H24ColorPage();
            var presenter = localContainer.Resolve<PrintViewPresenter>();
            // Height and width get the same factor, so the page scales without distortion.
            page.PrintPage.PaperStretchHeight = presenter.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = presenter.ScaleControl.Scale;

            var model = new A4H24PrintFormModel(isColor: false);
            page.FormLayer.DataContext = model;
            ((Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H24.StaticLayer)page.StaticLayer).SetPrintColor(model);

            return page;
        }

        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var testList = new List<PrintPage>();
            var gensenChoshuhyoModel = UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(localContainer);

            // isPreview is always passed as false here, whatever the caller asked for.
            GensenChosyuhyoPrintPageBase generatedPage = this.GeneratePrintablePage(isPreview: false, model: gensenChoshuhyoModel);
            testList.Add(generatedPage.PrintPage);

            return testList;
        }
    }
}
