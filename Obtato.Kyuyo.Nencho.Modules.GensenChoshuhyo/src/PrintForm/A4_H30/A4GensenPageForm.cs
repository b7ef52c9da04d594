/*
 * Builds the page for the H30 A4 single-sheet withholding slip. Besides printsNotBorder, it sets
 * the inherited isGensenA4Tanpyo flag. It sets no layer visibility, because the H30 A4Page has
 * only a gensen form layer. Test printing returns one page built from a container-supplied model.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H30
{
    /// <summary>
    /// 給与所得の源泉徴収票H30A4単票用印刷の内容を管理する機能を定義する
    /// </summary>
    internal class A4GensenPageForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "H30A4単票_普通紙給与所得の源泉徴収票"; }
        }

        public A4GensenPageForm(IUnityContainer container)
            : base(container)
        {
            printsNotBorder = false;
            isGensenA4Tanpyo = true;
        }

        /// <summary>
        /// 印刷帳票のページテンプレートを返します。
        /// </summary>
        /// <returns>印刷ページ</returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            A4Page printPage = new A4Page();
            var scaleControl = localContainer.Resolve<PrintViewPresenter>().ScaleControl;
            // Both axes take the same preview scale, so the page keeps its proportions.
            printPage.PrintPage.PaperStretchHeight = scaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth = scaleControl.Scale;
            // The H30 FormName matches neither case in the H30 model's switch, because those cases
            // are the H28 KyuyoShiharai names. So IsColor stays false and both brushes are black.
            var viewModel = new A4PrintFormModel(FormName);
            printPage.FormLayer.DataContext = viewModel;
            printPage.A4PageStaticLayer.SetPrintColor(viewModel);
            return printPage;
        }


        // for print test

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
            // Only this single page is returned, whatever isPreview is.
            var page = GeneratePrintablePage(false, model);
            pages.Add(page.PrintPage);

            return pages;
        }
    }
}
