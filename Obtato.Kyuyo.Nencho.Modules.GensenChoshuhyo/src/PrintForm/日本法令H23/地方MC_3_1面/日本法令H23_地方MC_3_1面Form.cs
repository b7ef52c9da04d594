/*
 * Supplies the printable pages for one form in three cases: a single preview page bound to the
 * selected employee, a single test page bound to sample data, and one page per checked employee
 * for real printing. Each call builds a new page and returns its inner PrintPage element, with the
 * data context set on the outer page so the element's bindings inherit it. Unlike a form that
 * prints its own ruled layout, real printing here hides the form layer. The injected container is
 * the only stored state and supplies every data source.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Entity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Nencho.Common.ExtensionMethods;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.日本法令H23.地方MC_3_1面
{
    public class 日本法令H23_地方MC_3_1面Form : IPrintForm
    {
        private IUnityContainer Container { get; set; }

        #region IPrintForm メンバ

        public string ReportName
        {
            get { return "源泉徴収票"+"#"; }
        }

        public string FormName
        {
            get { return "日本法令 MC-3"; }
        }


        public bool CanTestPrint
        {
            get { return true; }
        }

        public bool CanSeparateJobs
        {
            get { return true; }
        }
        #endregion
        public 日本法令H23_地方MC_3_1面Form(IUnityContainer container)
        {
            this.Container = container;
        }
        
        /// <summary>
        /// Only real printing uses this helper, so the form layer is hidden on every printed page.
        /// </summary>
        private 日本法令H23_地方MC_3_1面Page GenaratePrintablePage()
        {
            var page = new 日本法令H23_地方MC_3_1面Page();
            //フォーム罫線を非表示
            page.FormLayer.Visibility = Visibility.Hidden;
            return page;
        }

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var printPages = new List<PrintPage>();

            // The preview leaves the form layer at its XAML setting, so the user sees the ruled
            // layout that printing leaves out.
            var page = new 日本法令H23_地方MC_3_1面Page();
            printPages.Add(page.NihonHoreiH23_MC_3_1);
            var data = this.Container.GetSelectedModelForPrint<IEmployeeModelForPrint>();

            page.DataContext = data;

            return printPages;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var printPages = new List<PrintPage>();

            var page = new 日本法令H23_地方MC_3_1面Page();
            // A non-preview test print hides the form layer as real printing does, while a test
            // preview keeps it visible in the same way as GetSourceVisualPreview.
            if (!isPreview)
            {
                page.FormLayer.Visibility = Visibility.Hidden;
            }
            printPages.Add(page.NihonHoreiH23_MC_3_1);

            page.DataContext = this.Container.GetForTestPrintGensenChoshuhyoModel();

            return printPages;
        }

        /// <summary>
        /// This is an iterator, so pages are built lazily, one per employee, as the caller
        /// enumerates. An empty list yields no pages.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            var checkedEmpList = this.Container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();

            foreach (var emp in checkedEmpList)
            {
                var page = GenaratePrintablePage();
                page.DataContext = emp;

                yield return page.NihonHoreiH23_MC_3_1;
            }
        }

        /// <summary>
        /// Neither lifecycle hook needs any setup or cleanup for this form, so both are empty.
        /// </summary>
        public void OnShow()
        {
            
        }

        public void OnClosed()
        {
            
        }
    }
}
