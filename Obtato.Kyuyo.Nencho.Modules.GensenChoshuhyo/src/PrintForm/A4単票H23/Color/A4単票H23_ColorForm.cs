/*
 * Supplies the printable pages for one form in three cases: a single preview page bound to the
 * selected employee, a single test page bound to sample data, and one page per checked employee
 * for real printing. Each call builds a new page object and hands the caller that page's inner
 * PrintPage element. The data context is set on the outer page, so bindings inside the returned
 * element resolve against it through normal WPF inheritance. The injected container is the only
 * state the class keeps, and every data source comes from it.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Entity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Nencho.Common.ExtensionMethods;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4単票H23.Color
{
    public class A4単票H23_ColorForm : IPrintForm
    {
        private IUnityContainer Container { get; set; }

        #region IPrintForm メンバ

        public string ReportName
        {
            get { return "源泉徴収票"+"#"; }
        }

        public string FormName
        {
            get { return "A4単票（カラー）"; }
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
        public A4単票H23_ColorForm(IUnityContainer container)
        {
            this.Container = container;

        }

        /// <summary>
        /// Only real printing uses this helper, so only printed pages are guaranteed to show the
        /// form layer.
        /// </summary>
        private A4単票H23_ColorPage GenaratePrintablePage()
        {
            var page = new A4単票H23_ColorPage();
            page.FormLayer.Visibility = Visibility.Visible;
            return page;
        }

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var printPages = new List<PrintPage>();

            // The preview sets no visibility on the form layer, so the layer keeps whatever the
            // XAML declares.
            var page = new A4単票H23_ColorPage();
            printPages.Add(page.A4単票H23_Color);
            var empData = this.Container.GetSelectedModelForPrint<IEmployeeModelForPrint>();

            page.DataContext = empData;

            return printPages;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
		{
			var printPages = new List<PrintPage>();

			A4単票H23_ColorPage page = new A4単票H23_ColorPage();
            // Only a non-preview test print forces the form layer visible; a test preview behaves
            // like GetSourceVisualPreview.
            if (!isPreview)
            {
                page.FormLayer.Visibility = Visibility.Visible;
            }
            
			printPages.Add(page.A4単票H23_Color);

	        page.DataContext = this.Container.GetForTestPrintGensenChoshuhyoModel();

			return printPages;
		}

        /// <summary>
        /// This is an iterator, so no page is built until the caller enumerates it, and then one
        /// page is built per employee. An empty employee list yields no pages.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            var checkedEmpList = this.Container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();

            foreach (var emp in checkedEmpList)
            {
                var page = GenaratePrintablePage();

                page.DataContext = emp;
                
                yield return page.A4単票H23_Color;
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
