/*
 * Dot-printer form that implements IPrintForm directly rather than through the shared base class.
 * Each page source builds a fresh page, lists its inner PrintPage element and binds a model taken
 * from the container: the selected employee for preview, sample data for test print, and each
 * checked employee for printing. Real printing, and test printing outside preview, collapse the
 * form layer so it is left off the output.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.カルバスH23._201251_1 {
    /// <summary>
    /// ドットプリンタ用源泉徴収票
    /// </summary>
    public class カルバスH23__201251_1Form : IPrintForm {
        /// <summary>
        /// This is the form's only state, and every page source reads its data from it.
        /// </summary>
        private IUnityContainer Container { get; set; }

        public string ReportName {
            get { return "源泉徴収票#"; }
        }

        public string FormName {
            get { return "弥生ドットプリンタ用源泉徴収票"; }
        }

        public bool CanTestPrint {
            get { return true; }
        }

        public bool CanSeparateJobs {
            get { return true; }
        }

        /// <summary>
        /// カルバスH23__201251_1Form コンストラクタ
        /// </summary>
        public カルバスH23__201251_1Form(IUnityContainer container) {
            Container = container;
        }

        /// <summary>
        /// 様式部分を表示しない印刷用のページを作成する
        /// </summary>
        private カルバスH23__201251_1Page GenaratePrintablePage() {
            var page = new カルバスH23__201251_1Page();
            // Collapsed rather than Hidden, so the layer neither draws nor reserves layout space.
            page.FormLayer.Visibility = Visibility.Collapsed;
            return page;
        }

        public IEnumerable<PrintPage> GetSourceVisualPreview() {
            var pages = new List<PrintPage>();
            var page = new カルバスH23__201251_1Page();
            pages.Add(page.KalvasH23_201251_1);
            // Setting DataContext after the Add still works, because the listed element is a child
            // of this page and inherits its DataContext once assigned.
            page.DataContext = Container.GetSelectedModelForPrint<IEmployeeModelForPrint>();
            return pages;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview) {
            var pages = new List<PrintPage>();
            var page = new カルバスH23__201251_1Page();
            if (!isPreview) {
                page.FormLayer.Visibility = Visibility.Collapsed;
            }
            pages.Add(page.KalvasH23_201251_1);
            page.DataContext = Container.GetForTestPrintGensenChoshuhyoModel();
            return pages;
        }

        public IEnumerable<PrintPage> GetSourceVisualPrint() {
            // Pages are built lazily, one per checked employee, as the caller enumerates. An empty
            // list yields nothing, and enumerating again fetches the list and builds new pages.
            var checkedEmpList = Container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();
            foreach (var emp in checkedEmpList) {
                var page = GenaratePrintablePage();
                page.DataContext = emp;
                yield return page.KalvasH23_201251_1;
            }
        }

        public void OnShow() {
        }

        public void OnClosed() {
        }
    }
}
