/*
 * Builds A4 plain-paper pages for this form with two employees on each page. Preview shows only
 * the pair that holds the grid's selected employee, which is found by its index in the printable
 * list. That pair is kept in a field, so a later preview without a printable selection can draw it
 * again. Printing walks every printable employee and yields one page per pair, leaving the second
 * half empty when an odd employee comes last. Both paths create the page through the private
 * A4Page factory, bind the models, apply the print ticket and write My Number log entries for the
 * employees on the page.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.MainWindowLib;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharaiOnePerson
{
    class A4KyuyoShiharaiOnePersonPageForm : GensenChoshuhyoPrintFormBase
    {
        #region プロパティ

        public override string FormName
        {
            get { return "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ(1枚に2人分を印刷)"; }
        }

        public override bool CanPrintMynumber { get { return true; } }

        #endregion

        #region フィールド

        // プレビュー用Modelリスト
        private List<GensenChoshuhyoModel> currentPrintPreviewList = new List<GensenChoshuhyoModel>();

        #endregion

        #region コンストラクタ

        public A4KyuyoShiharaiOnePersonPageForm(IUnityContainer container)
            : base(container)
        {
            // Printing passes this flag as hidesBorder, so false keeps the form layer visible on
            // printed pages.
            this.printsNotBorder = false;
        }

        #endregion

        #region GetKyuyoShiharaiPrintModeList

        //印刷プレビューの帳票作成用モデルを作成し取得する
        private List<GensenChoshuhyoModel> GetPreviewEmployeeModelList()
        {
            // Returns an empty list when nothing is printable or the selected row is not
            // printable. Otherwise it returns exactly two slots, first and second, and a slot
            // without a partner holds null.
            List<GensenChoshuhyoModel> modelList = new List<GensenChoshuhyoModel>();
            List<IEmployeeModelForPrint> printModelList =
                this.localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();

            // 印刷対象が１件でもある
            if (printModelList.Count > 0)
            {
                GridViewModelBase gridViewModelBase
                    = this.localContainer.GetSelectedModel<GridViewModelBase>();

                GensenChoshuhyoModel selectedModel
                    = gridViewModelBase.ModelForPrint as GensenChoshuhyoModel;

                if (gridViewModelBase.印刷対象でない)
                {
                    return modelList;
                }

                // The selected employee's position in the printable list decides the pair. An even
                // index goes first, with the next employee second; an odd index goes second, with
                // the previous employee first. With [A, B, C], selecting B (index 1) gives [A, B]
                // and selecting C (index 2) gives [C, null], which matches the pairing used when
                // printing.
                int selectedIndex = printModelList.FindIndex(emp => emp.Id == selectedModel.Id);
                if (selectedIndex % 2 == 0)
                {
                    modelList.Add(selectedModel);
                    if (selectedIndex + 1 < printModelList.Count)
                    {
                        modelList.Add((GensenChoshuhyoModel)printModelList[selectedIndex + 1]);
                    }
                    else
                    {
                        modelList.Add(null);
                    }
                }
                else
                {
                    // FindIndex returns -1 for an employee missing from the list, and -1 % 2 is -1
                    // in C#, so that case lands here and yields [null, selected].
                    if (selectedIndex - 1 >= 0)
                    {
                        modelList.Add((GensenChoshuhyoModel)printModelList[selectedIndex - 1]);
                    }
                    else
                    {
                        modelList.Add(null);
                    }
                    modelList.Add(selectedModel);
                }
            }

            return modelList;
        }

        #endregion

        #region GetPrintPageObject

        /// <summary>給与支払報告書の印刷ページのオブジェクトを作成する。</summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // Scales the new page to the preview's current zoom by setting both stretch factors
            // from the presenter's ScaleControl.
            var printPage = new A4Page();

            PrintViewPresenter viewPresenter
                = this.localContainer.Resolve<PrintViewPresenter>();

            printPage.PrintPage.PaperStretchHeight
                = viewPresenter.ScaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth
                = viewPresenter.ScaleControl.Scale;

            return printPage;
        }

        /// <summary>給与支払報告書の印刷ページのオブジェクトを作成する。</summary>
        private A4Page CreatePrintPageObject_KyuyoShiharaiOnePerson()
        {
            // Builds the page the same way as the override, but returns the concrete A4Page so
            // that the BindPrintModel(List) declared on it can be called.
            var printPage = new A4Page();

            PrintViewPresenter viewPresenter
                = this.localContainer.Resolve<PrintViewPresenter>();

            printPage.PrintPage.PaperStretchHeight
                = viewPresenter.ScaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth
                = viewPresenter.ScaleControl.Scale;

            return printPage;
        }

        #endregion

        #region GetSourceVisual

        /// <summary>印刷エンジンから印刷メソッド検証用のメソッド</summary>
        /// <param name="isPreview">プレビュー表示かどうか</param>
        /// <returns>印刷用ページ</returns>
        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var printPageList = new List<PrintPage>();

            // 印刷対象の社員
            var employeeModelList = new List<GensenChoshuhyoModel>();

            // Two sample models are fetched and prepared the same way so that both halves of the
            // test page carry data with the personal number visible.
            var employeeModel_First = this.localContainer.GetForTestPrintGensenChoshuhyoModel();
            employeeModel_First.FormName = this.FormName;
            employeeModel_First.SetPersonalNumberVisible();
            employeeModelList.Add(employeeModel_First);

            var employeeModel_Second = this.localContainer.GetForTestPrintGensenChoshuhyoModel();
            employeeModel_Second.FormName = this.FormName;
            employeeModel_Second.SetPersonalNumberVisible();
            employeeModelList.Add(employeeModel_Second);

            // 印刷ページを生成する
            GensenChosyuhyoPrintPageBase printPage
              = this.GeneratePrintablePage_EmployeeDelivery(false, employeeModelList);

            // The test path passes hidesBorder false, so the form layer shows, and it returns a
            // single two-person page.
            printPageList.Add(printPage.PrintPage);

            return printPageList;
        }

        /// <summary>個別用印刷ページを作成する。</summary>
        protected GensenChosyuhyoPrintPageBase GeneratePrintablePage_EmployeeDelivery(bool hidesBorder, List<GensenChoshuhyoModel> modelList)
        {
            var page = this.CreatePrintPageObject_KyuyoShiharaiOnePerson();
            // FormLayer on this page is the first half's form layer, so hidesBorder collapses only
            // that control.
            if (hidesBorder)
            {
                page.FormLayer.Visibility = Visibility.Collapsed;
            }

            page.BindPrintModel(modelList);
            // The print ticket is applied after binding, to the PrintPage control that callers add
            // to their output.
            this.ApplyPrintTicket(page.PrintPage);

            return page;
        }

        /// <summary>印刷エンジンから印刷プレビュー用のメソッド</summary>
        /// <returns>印刷用ページ</returns>
        public override IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var printPageList = new List<PrintPage>();

            // プレビューの作成
            List<GensenChoshuhyoModel> modelList = new List<GensenChoshuhyoModel>();

            // A printable selected row rebuilds the pair around it. Otherwise the last previewed
            // pair is shown again. If no employee is printable at all, the cache and the record of
            // logged employee IDs are cleared first, so the preview is built from an empty list.
            if (this.IsPrintingForSelectedEmployee())
            {
                // 選択されたレコードが印刷対象になっている場合は２件分帳票出力する
                modelList = this.GetPreviewEmployeeModelList();
            }
            else
            {
                // すべて印刷対象外にあった場合はクリアする
                if (this.IsAllNotPrinting())
                {
                    this.currentPrintPreviewList.Clear();
                    GensenChoshuhyoPrintFormBase.PrevShowLogEntriedEmployeeIds.Clear();
                }

                modelList = this.currentPrintPreviewList;
            }

            // IsOutputMyNumber のプロパティ更新通知を受け取る前にこのメソッドが
            // 呼ばれる場合があるので、ここで情報を最新に更新する。
            foreach (var model in modelList)
            {
                // Null entries are the empty half of a pair; they are skipped here and in the log
                // loop below.
                if (model != null)
                {
                    model.FormName = this.FormName;
                    model.UpdateProperties(false);
                }
            }

            // 印刷ページを生成する             
            GensenChosyuhyoPrintPageBase printPage
               = this.GeneratePrintablePage_EmployeeDelivery(!this.showsBorderInPreview, modelList);

            printPageList.Add(printPage.PrintPage);

            // マイナンバー出力ログの出力
            var printViewPresenter
                = this.localContainer.Resolve<PrintViewPresenter>();

            // 出力対象者の従業員ID(個人別の場合は常に１名、人別の場合は2名に１名)
            foreach (var model in modelList)
            {
                // Each shown employee gets a display log entry only when CanOutputMynumberLog
                // allows it. The whole pair is then passed to
                // SetPrevShowLogEntriedEmployeeIDFor2x1, whose record the not-printable branch
                // above clears.
                if (model != null
                    && this.CanOutputMynumberLog(printViewPresenter, model))
                {
                    // マイナンバーの印刷ログを出力する
                    KyuyoPrintUtil.EntryMynumberShowLog(
                        this.localContainer
                        , printViewPresenter.ViewModel.FormTitle, model);
                }
            }

            // マイナンバー出力ログの出力を行った従業員IDを記憶
            this.SetPrevShowLogEntriedEmployeeIDFor2x1(printViewPresenter, modelList);

            int test_Count = 0;
            foreach (var emp in modelList)
            {
                if (test_Count > 1)
                {
                    break;
                }
                test_Count++;
            }

            // Caching the pair lets a later preview with a non-printable selection keep showing
            // it.
            this.currentPrintPreviewList = modelList;

            return printPageList;
        }

        /// <summary>選択した社員情報のみを印刷する場合はTrue</summary>
        /// <returns>True:選択した社員情報のみを印刷する</returns>
        private bool IsPrintingForSelectedEmployee()
        {
            var result = false;

            GridViewModelBase gridViewModelBase
                = this.localContainer.GetSelectedModel<GridViewModelBase>();

            // True only when the grid's selected row has 印刷対象である set.
            if (gridViewModelBase.印刷対象である)
            {
                result = true;
            }

            return result;
        }

        /// <summary>印刷対象が0件の場合はTrue</summary>
        /// <returns>True:印刷対象が0件</returns>
        private bool IsAllNotPrinting()
        {
            // 印刷対象“になっている”社員データの総数
            int printEmployeeCount
                 = this.localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Count();

            // The count enumerates the printable models again; zero means no employee is marked
            // for printing.
            return printEmployeeCount == 0;
        }

        #endregion

        #region GetSourceVisualPrint

        /// <summary>印刷エンジンから印刷用のメソッド</summary>
        /// <returns>印刷用ページ</returns>
        public override IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            #region 個別出力用

            // Because this is an iterator, nothing here runs until the caller enumerates it, and
            // each page is built just before it is yielded.
            var printEmployeeModelList
                = this.localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();
            // The total is taken up front so the loop can tell when the last employee has arrived
            // and must be printed alone.
            var printModelEnumeratorCount = printEmployeeModelList.Count();
            var count = 0;
            var modelList = new List<GensenChoshuhyoModel>();

            using (var printModelEnumerator = printEmployeeModelList.GetEnumerator())
            {
                while (printModelEnumerator.MoveNext())
                {
                    var model = (GensenChoshuhyoModel)printModelEnumerator.Current;
                    // A null entry is skipped without advancing count, so pairing continues with
                    // the next model.
                    if (model == null) { continue; }

                    // モデルの作りなおしを防ぐためプロパティ更新通知を抑制した状態で設定する。
                    model.FormName = this.FormName;
                    model.UpdateProperties(false);

                    // An even count that is not the last employee opens a new pair and waits for
                    // its partner. With 3 employees, count 0 waits, and count 1 closes the page
                    // [1st, 2nd]. Count 2 equals the total minus one, so the page [3rd] is built
                    // with its second half empty.
                    if (((count % 2) == 0) && (count != printModelEnumeratorCount - 1))
                    {
                        modelList.Add(model);
                        count++;
                        continue;
                    }

                    modelList.Add(model);

                    // 印刷ページを生成する
                    GensenChosyuhyoPrintPageBase printPage = this.GeneratePrintablePage_EmployeeDelivery(
                        this.printsNotBorder, modelList);

                    // マイナンバー出力ログの出力
                    var printViewPresenter
                        = this.localContainer.Resolve<PrintViewPresenter>();

                    // 出力対象者の従業員ID(個人別の場合は常に１名、人別の場合は2名に１名)
                    foreach (var m in modelList)
                    {
                        // Unlike the preview, print logs use a fixed title and depend on the
                        // presenter's IsPrintMynumber flag and on
                        // GensenChoshuhyoBizLogic.IsEntriedEmployeeDependantMynumber for each
                        // model.
                        if (printViewPresenter.ViewModel.IsPrintMynumber
                            && GensenChoshuhyoBizLogic.IsEntriedEmployeeDependantMynumber(m))
                        {
                            // マイナンバーの印刷ログを出力する
                            KyuyoPrintUtil.EntryMynumberPrintLog(
                                this.localContainer
                                , "源泉徴収票/給与支払報告書（個人別明細書）", m);
                        }
                    }

                    count++;
                    // Clearing the reused list before yielding does not unbind the page, because
                    // BindPrintModel stored the model objects themselves in DataContext, not the
                    // list.
                    modelList.Clear();
                    yield return printPage.PrintPage;
                }
            }

            #endregion
        }

        #endregion
    }
}
