/*
 * Implements the print-form interface directly for a monochrome A4 single-sheet layout, without
 * the shared form base. Each path creates a fresh A4単票H23_MonochromePage, sets its DataContext and
 * hands out the page's inner print page. Preview binds the model selected in the container, a test
 * binds the container's test model, and printing yields one page per employee to print. The form
 * layer is made Visible for printing and for non-preview tests, while preview keeps the markup's
 * setting.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4単票H23.Monochrome
{
    public class A4単票H23_MonochromeForm : IPrintForm
    {
        /// <summary>
        /// DIコンテナ
        /// </summary>
        [Dependency]
        private IUnityContainer Container { get; set; }

        #region Implements IPrintForm

        public string ReportName
        {
            get
            {
                return "源泉徴収票#";
            }
        }

        public string FormName
        {
            get
            {
                return "A4単票（モノクロ）";
            }
        }

        public bool CanTestPrint
        {
            get
            {
                return true;
            }
        }

        public bool CanSeparateJobs
        {
            get
            {
                return true;
            }
        }

        #endregion

        public A4単票H23_MonochromeForm(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// 印刷対象のページを生成する
        /// </summary>
        /// <returns>生成したページ</returns>
        private A4単票H23_MonochromePage GenaratePrintablePage()
        {
            var page = new A4単票H23_MonochromePage();
            // Printed pages show the form layer, while preview pages keep whatever visibility the
            // markup sets.
            page.FormLayer.Visibility = Visibility.Visible;
            return page;
        }

        #region Implements IPrintForm

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            List<PrintPage> previewList = new List<PrintPage>();
            var generatedPage = new A4単票H23_MonochromePage();
            // The page is listed before its DataContext is set; the list holds the same object, so
            // the binding below still applies.
            previewList.Add(generatedPage.A4単票H23_Monochrome);

            var seletedModelForPrint = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities.UnityContainerExtension.GetSelectedModelForPrint<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.IEmployeeModelForPrint>(Container);
            generatedPage.DataContext = seletedModelForPrint;
            return previewList;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            List<PrintPage> testList = new List<PrintPage>();

            var generatedPage = new A4単票H23_MonochromePage();
            // Only a real test print shows the form layer, which matches the print path; a test
            // preview leaves it as the markup sets it.
            if (isPreview == false)
            {
                generatedPage.FormLayer.Visibility = Visibility.Visible;
            }
            testList.Add(generatedPage.A4単票H23_Monochrome);

            var gensenChoshuhyoModel = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities.UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(Container);
            generatedPage.DataContext = gensenChoshuhyoModel;

            return testList;
        }

        /// <summary>
        /// This method is an iterator: the employee list is fetched when enumeration starts, and
        /// each page is built and bound just before it is yielded, so an empty list yields nothing.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // 印刷対象者のリストを取得
            var checkedEmpList = Container.GetPrintingModelForPrintEnum<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.IEmployeeModelForPrint>();

            foreach (var emp in checkedEmpList)
            {
                var page = GenaratePrintablePage();
                page.DataContext = emp;
                yield return page.A4単票H23_Monochrome;
            }
        }

        public void OnShow()
        {
        }

        public void OnClosed()
        {
        }

        #endregion
    }
}
