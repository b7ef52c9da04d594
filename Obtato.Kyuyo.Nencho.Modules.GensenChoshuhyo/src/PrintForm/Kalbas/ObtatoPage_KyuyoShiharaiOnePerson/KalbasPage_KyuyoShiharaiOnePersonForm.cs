/*
 * Builds a form that places two employees' records side by side on one page for sample, preview
 * and real printing. Each path ends in GeneratePrintablePage_EmployeeDelivery, which creates a
 * scaled page, may hide its form and year layers, binds a two-entry model list and applies the
 * print ticket. Preview stores the pair it showed in currentPrintPreviewList so it can show that
 * pair again when the selected row is not a print target. Print walks the print-target employees,
 * yields one page per pair and logs mynumber output for each qualifying model.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharaiOnePerson
{
    internal class KalbasPage_KyuyoShiharaiOnePersonForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// プリント帳票名。
        /// </summary>
        public override string FormName
        {
            get { return "ページ_弥生給与支払報告書(個人別明細書:1枚に2人分を印刷)"; }
        }
        /// <summary>
        /// マイナンバーを印刷できる帳票なのか。
        /// </summary>
        public override bool CanPrintMynumber
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Pair shown by the last preview; it starts empty, so reusing it before any pair was built
        /// binds an empty list and hides the form layer.
        /// </summary>
        private List<GensenChoshuhyoModel> currentPrintPreviewList = new List<GensenChoshuhyoModel>();

        public KalbasPage_KyuyoShiharaiOnePersonForm(IUnityContainer container)
            : base(container)
        {
            // GetSourceVisualPrint passes this as hidesBorder, so printed pages omit the form
            // layer and both year layers.
            this.printsNotBorder = true;
        }

        /// <summary>
        /// プレビュー時の印刷対象取得。
        /// </summary>
        private List<GensenChoshuhyoModel> GetPreviewEmployeeModelList()
        {
            // Pairs the selected employee with a neighbour by position in the print-target list,
            // so an even index goes left and an odd index goes right. Example with five targets:
            // index 4 gives [selected, null] and index 3 gives [target 2, selected].
            List<GensenChoshuhyoModel> retList = new List<GensenChoshuhyoModel>();
            List<IEmployeeModelForPrint> emplist = localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();
            if (emplist.Count > 0)
            {
                var model = localContainer.GetSelectedModel<GridViewModelBase>();
                GensenChoshuhyoModel reModel = model.ModelForPrint as GensenChoshuhyoModel;
                // 「印刷しない」設定の場合
                if (model.印刷対象でない)
                {
                    return retList;
                }

                // If the Id is absent, FindIndex returns -1, and -1 % 2 is -1 in C#, so the odd
                // branch runs and yields [null, selected].
                int selectedIndex = emplist.FindIndex(emp => emp.Id == reModel.Id);
                if (selectedIndex % 2 == 0)
                {
                    retList.Add(reModel);
                    if (selectedIndex + 1 < emplist.Count)
                    {
                        retList.Add((GensenChoshuhyoModel)emplist[selectedIndex + 1]);
                    }
                    else
                    {
                        // The null placeholder keeps the selected model in the left slot, and
                        // BindPrintModel hides the right data layer.
                        retList.Add(null);
                    }
                }
                else
                {
                    if (selectedIndex - 1 >= 0)
                    {
                        retList.Add((GensenChoshuhyoModel)emplist[selectedIndex - 1]);
                    }
                    else
                    {
                        retList.Add(null);
                    }
                    retList.Add(reModel);
                }
            }

            return retList;

        }

        /// <summary>
        /// 印刷ページオブジェクト作成。
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // The presenter's scale is applied to both axes, so the page is stretched uniformly.
            var printPage = new KalbasPage_KyuyoShiharaiOnePerson();
            // プリントスケールを設定
            var viewModel = localContainer.Resolve<PrintViewPresenter>();
            printPage.PrintPage.PaperStretchHeight = viewModel.ScaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth = viewModel.ScaleControl.Scale;
            return printPage;
        }

        /// <summary>
        /// Same setup as CreatePrintPageObject, but it returns the concrete type so callers can
        /// reach BindPrintModel and the year layers.
        /// </summary>
        private KalbasPage_KyuyoShiharaiOnePerson CreatePrintPageObject_KyuyoShiharaiOnePerson()
        {
            var printPage = new KalbasPage_KyuyoShiharaiOnePerson();
            // プリントスケールを設定
            var viewModel = localContainer.Resolve<PrintViewPresenter>();
            printPage.PrintPage.PaperStretchHeight = viewModel.ScaleControl.Scale;
            printPage.PrintPage.PaperStretchWidth = viewModel.ScaleControl.Scale;
            return printPage;
        }


        /// <summary>
        /// 見本を取得
        /// </summary>
        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // Both halves get their own sample model with FormName set and the personal number
            // made visible, so the sample always fills both slots on its single page.
            var retList = new List<PrintPage>();

            // 見本の帳票情報は2枚分とも同じなので、先頭帳票情報2枚を設定
            List<GensenChoshuhyoModel> modelList = new List<GensenChoshuhyoModel>();
            var forKyuyoShiharaimodel = this.localContainer.GetForTestPrintGensenChoshuhyoModel();
            forKyuyoShiharaimodel.FormName = this.FormName;
            forKyuyoShiharaimodel.SetPersonalNumberVisible();
            modelList.Add(forKyuyoShiharaimodel);
            var forKyuyoShiharaimodel_Right = this.localContainer.GetForTestPrintGensenChoshuhyoModel();
            forKyuyoShiharaimodel_Right.FormName = this.FormName;
            forKyuyoShiharaimodel_Right.SetPersonalNumberVisible();
            modelList.Add(forKyuyoShiharaimodel_Right);

            GensenChosyuhyoPrintPageBase childpage;
            // Preview keeps the form and year layers visible, while a printed sample hides them.
            if (isPreview)
            {
                childpage = GeneratePrintablePage_EmployeeDelivery(false, modelList);
            }
            else
            {
                childpage = GeneratePrintablePage_EmployeeDelivery(true, modelList);
            }
            retList.Add(childpage.PrintPage);
            return retList;


        }

        /// <summary>
        /// PrintPage作成のパブリック用。
        /// </summary>
        protected GensenChosyuhyoPrintPageBase GeneratePrintablePage_EmployeeDelivery(bool hidesBorder, List<GensenChoshuhyoModel> modelList)
        {
            var printPage = CreatePrintPageObject_KyuyoShiharaiOnePerson();

            // These layers are hidden before binding, and BindPrintModel can still hide the form
            // layer too when the left slot is empty.
            if (hidesBorder)
            {
                printPage.FormLayer.Visibility = System.Windows.Visibility.Hidden;
                printPage.StaticLayerNendoLeft.Visibility = System.Windows.Visibility.Hidden;
                printPage.StaticLayerNendoRight.Visibility = System.Windows.Visibility.Hidden;
            }

            printPage.BindPrintModel(modelList);
            //マイナンバー印刷設定
            ApplyPrintTicket(printPage.PrintPage);
            return printPage;
        }

        /// <summary>
        /// プレビューの帳票を取得
        /// </summary>
        public override IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // There are three cases: the selected row is a print target, so its pair is rebuilt;
            // no employee is a target, so the stored pair is emptied; otherwise the stored pair is
            // shown again.
            var retList = new List<PrintPage>();
            List<GensenChoshuhyoModel> modelList = new List<GensenChoshuhyoModel>();

            if(this.IsPrintingForSelectedEmployee())
            {
                modelList = this.GetPreviewEmployeeModelList();
            }
            else
            {
                if (this.IsAllNotPrinting())
                {
                    // 画面で「印刷しない」がチェックされて、印刷できるものがない状態にクリア
                    this.currentPrintPreviewList.Clear();
                    // The set is reached through the base type name, so clearing it affects every
                    // form that shares GensenChoshuhyoPrintFormBase.
                    GensenChoshuhyoPrintFormBase.PrevShowLogEntriedEmployeeIds.Clear();
                }
                modelList = this.currentPrintPreviewList;
            }
            // タイトルを再設定
            foreach (var model in modelList)
            {
                // Null entries are the empty-slot placeholders from GetPreviewEmployeeModelList
                // and are skipped.
                if (model != null)
                {
                    model.FormName = this.FormName;
                    model.UpdateProperties(false);
                }
            }

            GensenChosyuhyoPrintPageBase childpage = GeneratePrintablePage_EmployeeDelivery(!this.showsBorderInPreview, modelList);
            retList.Add(childpage.PrintPage);
            PrintViewPresenter viewModel = localContainer.Resolve<PrintViewPresenter>();
            foreach (var model in modelList)
            {
                // Show logging runs per non-null model in the pair, only when CanOutputMynumberLog
                // allows it for the current presenter.
                if (model != null && this.CanOutputMynumberLog(viewModel, model))
                {
                    KyuyoPrintUtil.EntryMynumberShowLog(localContainer, viewModel.ViewModel.FormTitle, model);
                }
            }

			this.SetPrevShowLogEntriedEmployeeIDFor2x1 (viewModel, modelList);

            // The same list instance is stored, so the next fallback preview reuses exactly this
            // pair.
            this.currentPrintPreviewList = modelList;
            return retList;
        }

        private bool IsPrintingForSelectedEmployee()
        {
            bool isPrint = false;

            // 1.選択中の枠が印刷対象のリストにあるか
            var model = localContainer.GetSelectedModel<GridViewModelBase>();
            // The selection counts only when its 印刷対象である flag is set.
            if (model.印刷対象である)
            {
                isPrint = true;
            }
            return isPrint;
        }

        private bool IsAllNotPrinting()
        {
            // 3.適切な印刷対象者がいないかどうか
            var emplist = localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();
            return emplist.Count() == 0;

        }
        /// <summary>
        /// 印刷を行うページの生成
        /// </summary>
        public override IEnumerable<PrintPage> GetSourceVisualPrint()
        {
			// Pages are built lazily, so each page and its mynumber print logs are produced only
			// as the caller enumerates. Pairing example without null items: four models give pages
			// [0,1] and [2,3]; three give [0,1] and then [2] alone, whose right layer
			// BindPrintModel hides.
			int count = localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Count();
			int printedCount = 0;
			var childPrintingModelList = new List<GensenChoshuhyoModel>();
			foreach (var dummyModel in localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>())
			{
				var model = (GensenChoshuhyoModel)dummyModel;
				// A null model is skipped without advancing printedCount.
				if (model == null)
				{
					continue;
				}
				// The title and properties are refreshed before pairing so both halves bind
				// current values.
				model.FormName = this.FormName;
				model.UpdateProperties(false);

				// An even position that is not the last item is buffered as the left half; any
				// other position closes the pair and emits a page.
				if (printedCount % 2 == 0 && printedCount != count - 1)
				{
					childPrintingModelList.Add(model);
					printedCount++;
				}
				else
				{
					childPrintingModelList.Add(model);
					var employeeDelivery = GeneratePrintablePage_EmployeeDelivery(this.printsNotBorder, childPrintingModelList);
					var viewModel = localContainer.Resolve<PrintViewPresenter>();;
					foreach (var data2 in childPrintingModelList)
					{
						// A print log is written only when mynumber printing is on and the model
						// passes IsEntriedEmployeeDependantMynumber.
						if (viewModel.ViewModel.IsPrintMynumber && GensenChoshuhyoBizLogic.IsEntriedEmployeeDependantMynumber(data2))
						{
							KyuyoPrintUtil.EntryMynumberPrintLog(localContainer, "源泉徴収票/給与支払報告書（個人別明細書）", data2);
						}
					}
					printedCount++;
					// The buffer can be cleared right after building the page because
					// BindPrintModel copied the models into DataContext rather than keeping the
					// list.
					childPrintingModelList.Clear();
					yield return employeeDelivery.PrintPage;
				}
			}
        }

    }
}
