/*
 * Defines the A4 single-sheet plain-paper print form for the employment income withholding slip,
 * built on a shared slip print-form base. CreatePrintPageObject supplies an A4 page. Its height
 * and width stretch are both set from the scale of a print view presenter resolved from the
 * container. GetSourceVisualTest loads a test model from the container, stamps it with this form's
 * name, and applies personal number visibility. It then wraps the single generated page in a list.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.DataContract;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Regions;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Gensen
{
    /// <summary>
    /// A4単票_普通紙給与所得の源泉徴収票印刷クラス
    /// </summary>
    class A4GensenPageForm : GensenChoshuhyoPrintFormBase
    {
        #region フォーム名

        /// <summary>
        /// フォーム名
        /// </summary>
        public override string FormName
        {
            // This same string is copied into the test model's FormName in GetSourceVisualTest.
            get { return "A4単票_普通紙給与所得の源泉徴収票"; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public A4GensenPageForm(IUnityContainer container)
            : base(container)
        {
            //罫線ありの印刷フォーム
            this.printsNotBorder = false;
        }

        /// <summary>
        /// 印刷ページオブジェクトの生成
        /// </summary>
        /// <returns></returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {

            //A4の印刷ページオブジェクトを返す
            A4Page page = new A4Page();

            //XpsPageの印刷倍率を環境設定から取得したものにする
            PrintViewPresenter printViewPresenter = localContainer.Resolve<PrintViewPresenter>();
            // Both stretch factors take the same scale value, so the page is scaled evenly in
            // height and width.
            page.PrintPage.PaperStretchHeight = printViewPresenter.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = printViewPresenter.ScaleControl.Scale;
            return page;

        }

        /// <summary>
        /// 印刷デザイン取込
        /// </summary>
        /// <param name="isPreview"></param>
        /// <returns></returns>
        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            List<PrintPage> PrintPageList = new List<PrintPage>();

            // The model comes from a container helper for test printing, not from data passed in
            // by the caller.
            GensenChoshuhyoModel printData = UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(localContainer);

            //印刷対象をセット
            printData.FormName = this.FormName;
            //印刷ページ情報をセット
            printData.SetPersonalNumberVisible();

            //ページビュー（XpsPage）取得
            GensenChosyuhyoPrintPageBase pageInfo = GeneratePrintablePage(false, printData);

            //印刷ドキュメントに設定
            PrintPageList.Add(pageInfo.PrintPage);

            // The list always holds exactly one page.
            return PrintPageList;
        }
    }
}
