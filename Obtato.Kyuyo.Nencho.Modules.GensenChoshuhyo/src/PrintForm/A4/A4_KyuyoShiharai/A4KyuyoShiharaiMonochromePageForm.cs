/*
 * Defines the monochrome A4 plain-paper print form, which the base class drives to build each
 * page. CreatePrintPageObject makes an A4Page, matches its paper scale to the on-screen preview
 * and binds a model carrying this form's name. GetSourceVisualTest fills one such page with test
 * data. FormName is used both when the model is built and when the test model is named, so the two
 * paths label pages the same way.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.DispRender;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharai
{
    class A4KyuyoShiharaiMonochromePageForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName { get { return ("A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ"); } }

        public A4KyuyoShiharaiMonochromePageForm(IUnityContainer container) : base(container)
        {
            // The constructor sets the inherited flag printsNotBorder to false for this form.
            printsNotBorder = false;
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            var result = new A4Page();
            // The preview presenter comes from the injected container, so the page's scale matches
            // whatever scale the preview currently shows.
            var viewPresenter = localContainer.Resolve<PrintViewPresenter>();

            // The same scale is set on both height and width so the page keeps the A4 aspect
            // ratio.
            result.PrintPage.PaperStretchHeight = viewPresenter.ScaleControl.Scale;
            result.PrintPage.PaperStretchWidth = viewPresenter.ScaleControl.Scale;
            var model = new A4PrintFormModel(FormName);
            result.FormLayer.DataContext = model;
            // The print color is applied to the A4PageStaticLayer_KyuyoShiharai element using the
            // model that was just bound.
            result.A4PageStaticLayer_KyuyoShiharai.SetPrintColor(model);
            return result;
        }

        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var result = new List<PrintPage>();
            // The test model comes from a container helper and is renamed so that it prints under
            // this form's name.
            var model = localContainer.GetForTestPrintGensenChoshuhyoModel();
            model.FormName = this.FormName;
            model.SetPersonalNumberVisible();
            var gensen = this.GeneratePrintablePage(false, model);
            // Only the page's PrintPage is collected, so the result always holds exactly one page.
            result.Add(gensen.PrintPage);
            return result;
        }
    }
}
