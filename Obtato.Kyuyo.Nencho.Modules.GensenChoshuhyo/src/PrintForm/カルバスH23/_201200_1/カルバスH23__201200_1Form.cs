/*
 * Implements IPrintForm directly and builds カルバスH23__201200_1Page instances filled with models
 * taken from the Unity container. Preview binds one page to the selected model. Test output binds
 * one page to a test model. Printing yields one page per model from the printing enumeration, each
 * with its form layer collapsed. Every call creates new pages, and the only state kept is the
 * container given at construction.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.カルバスH23._201200_1
{
    public class カルバスH23__201200_1Form : IPrintForm
    {
        #region プロパティ
        /// <summary>
        /// Source of every data model the pages bind to; it is set once in the constructor.
        /// </summary>
        private IUnityContainer Container { get; set; }

        #endregion

        #region パブリック メソッド

        public カルバスH23__201200_1Form(IUnityContainer container)
        {
            Container = container;
        }

        #endregion

        #region 追加したパブリックメンバー

        /// <summary>
        /// Only GetSourceVisualPrint uses this; the preview path builds its page directly and so
        /// keeps the form layer visible. The caller must set DataContext on the returned page.
        /// </summary>
        private カルバスH23__201200_1Page GenaratePrintablePage()
        {
            カルバスH23__201200_1Page page = new カルバスH23__201200_1Page();

            // デフォルトでフォームレイヤを非表示
            page.FormLayer.Visibility = Visibility.Collapsed;

            return page;
        }

        #endregion

        #region 実装したパブリックメンバー

        public string ReportName
        {
            get { return "源泉徴収票#"; }
        }

        public string FormName
        {
            get { return "ミナモページプリンタ用源泉徴収票"; }
        }

        public bool CanTestPrint
        {
            get { return true; }
        }

        public bool CanSeparateJobs
        {
            get { return true; }
        }

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            List<PrintPage> list = new List<PrintPage>();
            カルバスH23__201200_1Page page = new カルバスH23__201200_1Page();
            list.Add(page.KalvasH23_201200_1);
            // DataContext is set after the PrintPage is added to the list. The list holds a
            // reference to that same element, which sits inside the page and inherits the page's
            // DataContext, so the binding still reaches the returned element.
            page.DataContext = Container.GetSelectedModelForPrint<IEmployeeModelForPrint>();
            return list;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            List<PrintPage> list = new List<PrintPage>();
            カルバスH23__201200_1Page page = new カルバスH23__201200_1Page();
            // With isPreview false, for an actual test print, the form layer is collapsed as in
            // real printing. With isPreview true it stays visible, as in the preview path.
            if (!isPreview)
            {
                page.FormLayer.Visibility = Visibility.Collapsed;
            }
            list.Add(page.KalvasH23_201200_1);
            page.DataContext = Container.GetForTestPrintGensenChoshuhyoModel();
            return list;
        }

        /// <summary>
        /// Because this is an iterator, nothing runs, not even the container call, until the caller
        /// starts enumerating. A page is then built per model as each item is requested, and an
        /// empty enumeration yields no pages.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            IEnumerable<IEmployeeModelForPrint> checkedEmpList = Container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();
            foreach (var emp in checkedEmpList)
            {
                // A fresh page per employee keeps each DataContext separate, so one employee's
                // data never shows on another's page.
                カルバスH23__201200_1Page emptyPage = GenaratePrintablePage();
                emptyPage.DataContext = emp;
                yield return emptyPage.KalvasH23_201200_1;
            }
        }

        /// <summary>
        /// 帳票選択画面で帳票選択によりシェルに表示された時に呼ばれるメソッドです。
        /// </summary>
        public void OnShow()
        {

        }

        /// <summary>
        /// シェルから移動する時に呼ばれるメソッドです。
        /// </summary>
        public void OnClosed()
        {
        }
        #endregion
    }
}
