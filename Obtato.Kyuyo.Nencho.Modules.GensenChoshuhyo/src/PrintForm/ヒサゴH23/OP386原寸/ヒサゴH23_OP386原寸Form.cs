/*
 * Implements IPrintForm directly and produces page visuals along three paths. Preview binds one
 * page to the selected employee model. Test output binds one page to a test model. Printing lazily
 * yields one page per employee chosen for printing. Data reaches each page only through the page's
 * DataContext. Printed pages and non-preview test pages collapse the form layer, while preview
 * keeps it visible.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.ヒサゴH23.OP386原寸
{
    public class ヒサゴH23_OP386原寸Form : IPrintForm
    {
        /// <summary>
        /// The only state, used to fetch the models that pages bind to.
        /// </summary>
        private IUnityContainer Container { get; set; }

        public string ReportName
        {
            get { return "源泉徴収票#"; }
        }
        public string FormName
        {
            get { return "ﾋｻｺﾞ OP386"; }
        }
        public bool CanTestPrint
        {
            get { return true; }
        }
        public bool CanSeparateJobs
        {
            get { return true; }
        }

        public ヒサゴH23_OP386原寸Form(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// Used only by the print path, so every printed page has its form layer collapsed.
        /// </summary>
        private ヒサゴH23_OP386原寸Page GenaratePrintablePage()
        {
            var page = new ヒサゴH23_OP386原寸Page();
            page.FormLayer.Visibility = Visibility.Collapsed;
            return page;
        }

        /// <summary>
        /// プレビュー用のレイアウトを返す
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var visualList = new List<PrintPage>();
            var page = new ヒサゴH23_OP386原寸Page();
            visualList.Add(page.HisagoH23_OP386);
            // The list holds the child element, and DataContext is set on the page around it, so
            // the data reaches the child through WPF inheritance.
            page.DataContext = this.Container.GetSelectedModelForPrint<IEmployeeModelForPrint>();
            return visualList;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var visualList = new List<PrintPage>();
            var page = new ヒサゴH23_OP386原寸Page();
            // A real test print hides the form layer as printing does, while a test preview keeps
            // it visible.
            if (!isPreview)
                page.FormLayer.Visibility = Visibility.Collapsed;
            visualList.Add(page.HisagoH23_OP386);
            page.DataContext = this.Container.GetForTestPrintGensenChoshuhyoModel();
            return visualList;
        }

        /// <summary>
        /// 印刷用のレイアウトを返す
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // Because of yield return, pages are built only as the caller enumerates, and an empty
            // list yields no pages.
            var checkedEmpList = this.Container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();
            foreach (var emp in checkedEmpList)
            {
                var page = this.GenaratePrintablePage();
                page.DataContext = emp;
                yield return page.HisagoH23_OP386;
            }
        }

        /// <summary>
        /// Both lifecycle hooks do nothing for this form.
        /// </summary>
        public void OnShow() { }
        public void OnClosed() { }
    }
}
