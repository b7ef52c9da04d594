/*
 * Builds the color variant of the H28 A4 page that shows the KyuyoShiharai form layer.
 * CreatePrintPageObject scales an A4Page to the preview presenter's zoom and hides the gensen
 * layer. It then binds the visible layer and the static layer's year and number labels to an
 * A4PrintFormModel made from FormName. GetSourceVisualTest sends a container-supplied test model
 * through the inherited GeneratePrintablePage and returns the one page it produces.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H28
{
    /// <summary>
    /// 給与支払報告書(個人別明細書)A4カラー用印刷の内容を管理する機能を定義する
    /// </summary>
    internal class A4KyuyoShiharaiColorPageForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー"; }
        }

        public A4KyuyoShiharaiColorPageForm(IUnityContainer container)
            : base(container)
        {
            printsNotBorder = false;
        }

        /// <summary>
        /// 印刷帳票のページテンプレートを返します。
        /// </summary>
        /// <returns>印刷ページ</returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            A4Page printPage = new A4Page();
            var scaleControl = localContainer.Resolve<PrintViewPresenter>().ScaleControl;
            printPage.PrintPage.PaperStretchHeight = scaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth = scaleControl.Scale;
            printPage.A4PageFormLayer_Gensen.Visibility = System.Windows.Visibility.Collapsed;
            // Setting showKyuyoShiharaiFormLayer also clears showGensenFormLayer, so FormLayer at
            // the DataContext step returns the layer made visible here.
            printPage.A4PageFormLayer_KyuyoShiharai.Visibility = System.Windows.Visibility.Visible;
            printPage.showKyuyoShiharaiFormLayer = true;
            // FormName equals the _カラー case in the model's switch, so IsColor becomes true.
            // LeftPageBrush gets leftPageColor and RightPageBrush gets rightPageColor.
            var viewModel = new A4PrintFormModel(FormName);
            printPage.FormLayer.DataContext = viewModel;
            // The static layer gets the brushes on its four header labels, while the form layer
            // only receives the same model as its DataContext.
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
            // The list holds only this one page, whatever isPreview is.
            var page = GeneratePrintablePage(false, model);
            pages.Add(page.PrintPage);

            return pages;
        }
    }
}
