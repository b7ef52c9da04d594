/*
 * Implements the print-form interface directly, without the shared form base. Every path creates a
 * fresh 日本法令H23_地方MC_3_H23_1Page, sets its DataContext and hands out the page's inner print page.
 * Preview binds the model selected in the container, a test binds the container's test model, and
 * printing yields one page per employee to print. The form layer is hidden for printing and for
 * non-preview tests.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.日本法令H23.地方MC_3_H23_1
{
    public class 日本法令H23_地方MC_3_H23_1Form : IPrintForm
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
                return "日本法令 MC-3 A4判カット紙";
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

        public 日本法令H23_地方MC_3_H23_1Form(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// 印刷対象のページを生成する
        /// </summary>
        /// <returns>生成したページ</returns>
        private 日本法令H23_地方MC_3_H23_1Page GenaratePrintablePage()
        {
            var page = new 日本法令H23_地方MC_3_H23_1Page();
            // Hidden, unlike Collapsed, keeps the form layer's space in the layout but draws
            // nothing, so printed pages carry the data without that layer; the A4 H23 form does
            // the opposite.
            page.FormLayer.Visibility = Visibility.Hidden;
            return page;
        }
        
        #region Implements IPrintForm

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            List<PrintPage> previewList = new List<PrintPage>();
            var generatedPage = new 日本法令H23_地方MC_3_H23_1Page();
            // The page is added before the DataContext is set; the list holds the same object, so
            // the binding below still takes effect.
            previewList.Add(generatedPage.NihonHoreiH23_MC_3_1Page);

            var seletedModelForPrint = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities.UnityContainerExtension.GetSelectedModelForPrint<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.IEmployeeModelForPrint>(Container);
            generatedPage.DataContext = seletedModelForPrint;

            return previewList;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            List<PrintPage> testList = new List<PrintPage>();

            var generatedPage = new 日本法令H23_地方MC_3_H23_1Page();
            // The layer is hidden only for a real test print, which matches the print path; a test
            // preview leaves it as the markup sets it.
            if (isPreview == false)
            {
                generatedPage.FormLayer.Visibility = Visibility.Hidden;
            }
            testList.Add(generatedPage.NihonHoreiH23_MC_3_1Page);

            var gensenChoshuhyoModel = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities.UnityContainerExtension.GetForTestPrintGensenChoshuhyoModel(Container);
            generatedPage.DataContext = gensenChoshuhyoModel;
            
            return testList;
        }

        /// <summary>
        /// This method is an iterator: the list of employees to print is fetched when enumeration
        /// begins, and one fresh page per employee is built and yielded in list order, so an empty
        /// list yields no pages.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // 印刷対象者のリストを取得
            var checkedEmpList = Container.GetPrintingModelForPrintEnum<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.IEmployeeModelForPrint>();

            foreach (var emp in checkedEmpList)
            {
                var page = GenaratePrintablePage();
                page.DataContext = emp;
                yield return page.NihonHoreiH23_MC_3_1Page;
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
