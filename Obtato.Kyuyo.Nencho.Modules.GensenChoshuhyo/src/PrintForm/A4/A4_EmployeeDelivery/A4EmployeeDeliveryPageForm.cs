/*
 * Lays out withholding slips two employees to one A4 sheet. For preview it builds a single page:
 * when the selected row is marked for printing, it is paired with its neighbour in the marked list
 * by index parity. Otherwise the pair last previewed is shown again, and that pair is dropped once
 * nobody is marked. Printing walks the marked employees lazily, pairs them in order and yields one
 * page per pair, with a lone last employee on its own page. Every page goes through
 * GeneratePrintablePage_EmployeeDelivery, which builds an A4Page, binds the pair and applies the
 * print ticket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_EmployeeDelivery
{
  /// <summary>
  /// A4単票/普通紙/源泉徴収票の給与受け渡し用印刷画面のロジック
  /// </summary>
    class A4EmployeeDeliveryPageForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// 帳票動作の種類
        /// </summary>
        public override string FormName { get { return "A4単票_普通紙給与所得の源泉徴収票_モノクロ(受給者交付用)"; } }

    /// <summary>
    /// Canマイナンバーしているかフラグ
    /// </summary>
    public override bool CanPrintMynumber
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// 現在プレビューしている従業員リスト
    /// </summary>
    private List<GensenChoshuhyoModel> currentPrintPreviewList = new List<GensenChoshuhyoModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public A4EmployeeDeliveryPageForm(IUnityContainer container):base(container)
        {
            // printsNotBorder is what GetSourceVisualPrint passes as hidesBorder, so printed pages
            // keep the first slot's form layer unless the value is changed later.
            printsNotBorder = false;
        }

    /// <summary>
    /// プレビューの人を取得
    /// </summary>
    /// <returns></returns>
    private List<GensenChoshuhyoModel> GetPreviewEmployeeModelList()
    {
      List<GensenChoshuhyoModel> result = new List<GensenChoshuhyoModel>();
      // These are the employees currently marked for printing, in list order; their positions
      // decide which two share a sheet.
      List<IEmployeeModelForPrint> printedList = localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();
      if (printedList.Count > 0)
      {
        // プレビューを出す前に印刷ＯＮになっている最初の人の準備
        var viewModel = localContainer.GetSelectedModel<GridViewModelBase>();
        var selectedModel = viewModel.ModelForPrint as GensenChoshuhyoModel;
        // If the selected row itself is not marked, no pair is built and an empty list is
        // returned.
        if (viewModel.印刷対象でない)
        {
          return result;
        }

        // The selected employee's position picks its slot: even indices take the upper slot and
        // odd ones the lower, matching how GetSourceVisualPrint pairs indices 0-1, 2-3 and so on.
        // If the id is not found, FindIndex gives -1, and -1 % 2 is -1 in C#, so the odd branch
        // runs and yields [null, selected].
        int lastIndex = printedList.FindIndex(emp => emp.Id == selectedModel.Id);
        if (lastIndex % 2 == 0)
        {
          //偶数の時
          result.Add(selectedModel);
          // Example: with marked [A, B, C] and C selected, the index is 2 and there is no index 3,
          // so the result is [C, null] and A4Page collapses the lower slot.
          if (lastIndex + 1 < printedList.Count)
          {
            result.Add((GensenChoshuhyoModel)printedList[lastIndex + 1]);
          }
          else
          {
            result.Add(null);
          }
        }
        else
        {
          //奇数の時
          if (lastIndex - 1 >= 0)
          {
            // Example: with B selected in [A, B, C], the index is 1, so the pair is [A, B].
            result.Add((GensenChoshuhyoModel)printedList[lastIndex - 1]);
          }
          else
          {
            result.Add(null);
          }
          result.Add(selectedModel);
        }

      }

      return result;
    }

        /// <summary>
        /// フォーム全体の描画を担当するページの生成
        /// </summary>
        /// <returns></returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            A4Page page = new A4Page();

            // 印刷プレビュー画面のズーム設定を反映する
            var frame = localContainer.Resolve<Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintViewPresenter>();
            // The preview zoom is applied to both axes, so the page scales evenly.
            page.PrintPage.PaperStretchHeight = frame.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = frame.ScaleControl.Scale;

            return page;
        }

        /// <summary>
        /// フォーム全体の描画を担当するページの生成 ※給与受渡し用
        /// </summary>
        /// <returns></returns>
        private A4Page CreatePrintPageObject_EmployeeDelivery()
        {
            A4Page page = new A4Page();

            // 印刷プレビュー画面のズーム設定を反映する
            var frame = localContainer.Resolve<Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintViewPresenter>();
            page.PrintPage.PaperStretchHeight = frame.ScaleControl.Scale;
            page.PrintPage.PaperStretchWidth = frame.ScaleControl.Scale;

            return page;
        }

    /// <summary>
    /// 印刷の確認用Visualを作成する
    /// </summary>
    /// <returns></returns>
    public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
    {
      List<PrintPage> ret = new List<PrintPage>();

      //2人分のダミーデータリストを作成
      List<GensenChoshuhyoModel> modelList = new List<GensenChoshuhyoModel>();
      // Two test models fill both slots, so the check page shows the upper and the lower slip;
      // each gets this form's name and has its personal number made visible.
      var tmp_向けに印刷データを取得する = localContainer.GetForTestPrintGensenChoshuhyoModel();
      tmp_向けに印刷データを取得する.FormName = FormName;
      tmp_向けに印刷データを取得する.SetPersonalNumberVisible();
      modelList.Add(tmp_向けに印刷データを取得する);
      var tmp_向けに印刷データを取得する2 = localContainer.GetForTestPrintGensenChoshuhyoModel();
      tmp_向けに印刷データを取得する2.FormName = FormName;
      tmp_向けに印刷データを取得する2.SetPersonalNumberVisible();
      modelList.Add(tmp_向けに印刷データを取得する2);

      // Borders are kept (hidesBorder false), and exactly one page is returned.
      var page = GeneratePrintablePage_EmployeeDelivery(false, modelList);
      ret.Add(page.PrintPage);

      return ret;
    }


        protected GensenChosyuhyoPrintPageBase GeneratePrintablePage_EmployeeDelivery(bool hidesBorder, List<GensenChoshuhyoModel> modelList)
        {
            var page = CreatePrintPageObject_EmployeeDelivery();
            // 枠線を表示したくないとき
            if (hidesBorder)
            {
                // On A4Page, FormLayer is only the first slot's form layer, so this hides the
                // upper slip's frame and leaves the lower slot's frame as it is.
                page.FormLayer.Visibility = System.Windows.Visibility.Collapsed;
      }

      // Binding runs before ApplyPrintTicket; null entries in the list make BindPrintModel
      // collapse the matching slot.
      page.BindPrintModel(modelList);

            this.ApplyPrintTicket(page.PrintPage);
            return page;
        }


        /// <summary>
        /// プレビューに表示するVisual配列を作成する
        /// 源泉徴収票にはいろいろ制約が多い…
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            List<PrintPage> ret = new List<PrintPage>();

      List<GensenChoshuhyoModel> currentList = new List<GensenChoshuhyoModel>();
      // A selected, marked row is previewed together with its partner; otherwise the previously
      // remembered pair is reused.
      if (IsPrintingForSelectedEmployee())
      {
        currentList = GetPreviewEmployeeModelList();
      }
      else
      {
        // The remembered pair is dropped, together with PrevShowLogEntriedEmployeeIds, only when
        // nobody is marked at all, which gives an empty page.
        if (IsAllNotPrinting())
        {
          this.currentPrintPreviewList.Clear();
          PrevShowLogEntriedEmployeeIds.Clear();
        }

        currentList = this.currentPrintPreviewList;
      }
            // 表示レイヤに必要な書式を転送する
      foreach (GensenChoshuhyoModel model in currentList)
      {
        // A pair can hold a null in place of a missing partner; it is skipped here and left for
        // BindPrintModel to collapse.
        if (model == null)
          continue;
        model.FormName = this.FormName;
        model.UpdateProperties(false);
      }
            // 描画ページを生成する
      var page = this.GeneratePrintablePage_EmployeeDelivery(!this.showsBorderInPreview, currentList);
            ret.Add(page.PrintPage);

      // The pair is remembered so that a later preview with an unmarked selection shows it again.
      currentPrintPreviewList = currentList;

      return ret;
    }

    /// <summary>
    /// 選択中の人を印刷するかのフラグ
    /// </summary>
    /// <returns></returns>
    private bool IsPrintingForSelectedEmployee()
    {
      bool result = false;
      var viewModel = localContainer.GetSelectedModel<GridViewModelBase>();
      if (viewModel.印刷対象である)
      {
        result = true;
      }

      return result;

    }

    /// <summary>
    /// 全員印刷ＯＦＦかフラグ
    /// </summary>
    /// <returns></returns>
    private bool IsAllNotPrinting()
    {
      List<IEmployeeModelForPrint> printedList = localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();
      return printedList.Count == 0;
    }

        /// <summary>
        /// 印刷に使う描画Visualを作成する
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // 印刷されるように記録された従業員リストを探す
            IEnumerable<IEmployeeModelForPrint> printedEmployeeList = localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>();
          // The total is taken up front so the last element can be recognised while the list is
          // being walked.
          int modelCount = printedEmployeeList.Count();
            int selectedEmployeeIndex = 0;
            // 表示レイヤに必要な書式を転送する
      List<GensenChoshuhyoModel> currentList = new List<GensenChoshuhyoModel>();
      using (var employeeEnumrator = printedEmployeeList.GetEnumerator())
      {
        while (employeeEnumrator.MoveNext())
        {
          GensenChoshuhyoModel model = (GensenChoshuhyoModel)employeeEnumrator.Current;
          // Null entries are skipped without advancing selectedEmployeeIndex, so pairing carries
          // on from the next real model.
          if (model == null) continue;

          model.FormName = this.FormName;
          model.UpdateProperties(false);

          // Even positions open a pair and odd ones close it; an even position that is also the
          // last closes it alone. Example: with 3 marked, index 0 is held, index 1 emits page [0,
          // 1], and index 2 is both first and last, so it emits [2].
          bool isFirst = selectedEmployeeIndex % 2 == 0;
          bool isLast = selectedEmployeeIndex == modelCount - 1;
          if (isFirst && !isLast)
          {
            currentList.Add(model);
            selectedEmployeeIndex++;
            continue;
          }

          currentList.Add(model);
          // 描画ページを生成する
          var page = this.GeneratePrintablePage_EmployeeDelivery(this.printsNotBorder, currentList);
          selectedEmployeeIndex++;

          // The page's slots took the models themselves as DataContext, so clearing the list
          // afterwards does not empty the page just built.
          currentList.Clear();

          // yield return makes the method lazy: each page is built only when the caller asks for
          // the next one.
          yield return page.PrintPage;
        }
      }
    }
  }
}
