/*
 * Builds the monochrome variant of the H28 A4 KyuyoShiharai page. It matches the color form step
 * for step except for FormName, which alone decides the brushes. CreatePrintPageObject scales the
 * page to the preview zoom, shows the KyuyoShiharai layer and ties it and the static layer to one
 * model. GetSourceVisualTest returns a single test page built from a container-supplied model.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H28
{
    /// <summary>
    /// 給与支払報告書(個人別明細書)A4モノクロ用印刷の内容を管理する機能を定義する
    /// </summary>
    internal class A4KyuyoShiharaiMonochromePageForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ"; }
        }

        public A4KyuyoShiharaiMonochromePageForm(IUnityContainer container)
            : base(container)
        {
            printsNotBorder = false;
        }

        /// <summary>
        /// Returns a fresh A4Page on each call. The visibility and flag must both be set before
        /// FormLayer is read, or the model would be attached to the wrong layer.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            A4Page printPage = new A4Page();
            var scaleControl = localContainer.Resolve<PrintViewPresenter>().ScaleControl;
            printPage.PrintPage.PaperStretchHeight = scaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth = scaleControl.Scale;
            printPage.A4PageFormLayer_Gensen.Visibility = System.Windows.Visibility.Collapsed;
            printPage.A4PageFormLayer_KyuyoShiharai.Visibility = System.Windows.Visibility.Visible;
            printPage.showKyuyoShiharaiFormLayer = true;
            // FormName equals the _モノクロ case, so IsColor is set to false and both brushes are
            // monoColor, the black brush.
            var viewModel = new A4PrintFormModel(FormName);
            printPage.FormLayer.DataContext = viewModel;
            printPage.A4PageStaticLayer.SetPrintColor(viewModel);
            return printPage;
        }

        /// <summary>
        /// PrintPageオブジェクトのリストを取得する（印刷テスト用）
        /// </summary>
        /// <param name="isPreview"></param>
        /// <returns></returns>
        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            List<PrintPage> pages = new List<PrintPage>();
            var model = localContainer.GetForTestPrintGensenChoshuhyoModel();
            model.FormName = FormName;
            model.SetPersonalNumberVisible();
            model.SetNendAndNenchoNumberVisible();
            model.Set署番号整理番号Visible();
            // The resulting list always has one element.
            var page = GeneratePrintablePage(false, model);
            pages.Add(page.PrintPage);

            return pages;
        }
    }
}
