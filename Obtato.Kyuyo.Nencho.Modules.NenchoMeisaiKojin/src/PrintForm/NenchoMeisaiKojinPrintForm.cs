/*
 * Supplies the pages of the individual year-end detail form (plain paper) to the print frame
 * through IPrintForm, placing two employees on each A4 page. Preview shows only the page holding
 * the grid's selected employee, paired with its neighbour by even or odd position in the printing
 * list. Print walks the whole printing list in steps of two and yields one page per pair. Before
 * binding, each pair is loaded, and its company-name flag is taken from the header settings
 * resolved by ReportName. Every page is then scaled and sized against the presenter's current
 * print ticket.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model;
using Microsoft.Practices.Unity;
using System.Linq;
using System.Printing;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm
{
    /// <summary>
    /// 年調明細印刷フォーム
    /// </summary>
    public class NenchoMeisaiKojinPrintForm : IPrintForm
    {
        /// <summary>
        /// Kept between preview calls: when the selected row is not a print target but some
        /// employees still are, GetSourceVisualPreview shows the previous pair unchanged.
        /// </summary>
        private List<NenchoMeisaiKojinPrintModel> currentPrintPreviewList = new List<NenchoMeisaiKojinPrintModel>();//プレビュー時に表示する従業員リスト
        private IUnityContainer _container = null;

        public NenchoMeisaiKojinPrintForm(UnityContainer container)
        {
            this._container = container;
        }

        #region IPrintForm メンバ

        /// <summary>
        /// 印刷フォーム名
        /// </summary>
        public string ReportName
        {
            // Also used as the name for resolving HeaderFooterModel in BindHeaderInfo, so changing
            // it changes which header settings apply.
            get { return "年調明細個人別#"; }
        }

        /// <summary>
        /// フォーム名
        /// </summary>
        /// <remarks>印刷画面の印刷範囲コンボボックスのリストに表示されます。</remarks>
        public string FormName
        {
            get { return "年調明細個人(普通紙)"; }
        }

        /// <summary>
        /// テスト印刷ボタンの活性
        /// </summary>
        public bool CanTestPrint
        {
            get { return false; }
        }

        /// <summary>
        /// マイナンバー印刷ボタンの活性
        /// </summary>
        public bool CanPrintMynumber
        {
            get { return false; }
        }

        /// <summary>
        /// 空白マイナンバーを除外印刷ボタンの活性
        /// </summary>
        public bool CanPrintIgnoreMynumber
        {
            get { return false; }
        }

        /// <summary>
        /// 印刷ジョブを分割するか
        /// </summary>
        public bool CanSeparateJobs
        {
            get { return true; }
        }

        /// <summary>
        /// 年調明細用の、ページサイズと拡大率の設定を行います。
        /// </summary>
        private void ApplyPrintTicket(NenchoMeisaiKojinPage page)
        {
            PrintViewPresenter presenter = _container.Resolve<PrintViewPresenter>();
            // The as cast yields null when the output device's internal object is not a
            // PrintTicket.
            PrintTicket imagePrintTicket = presenter.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;

            var scale = presenter.ScaleControl;
            // The preview scale is applied to both dimensions alike, so the page keeps its A4
            // proportions.
            page.NenchoKojinPage.PaperStretchWidth = scale.Scale;
            page.NenchoKojinPage.PaperStretchHeight = scale.Scale;
            PrintPageUtility.SetPageSize(imagePrintTicket, page.NenchoKojinPage, PaperSize.A4);
        }

        /// <summary>
        /// プレビュー画面に表示する、印刷元となるVisualを返します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            NenchoMeisaiKojinPage control = new NenchoMeisaiKojinPage();
            // There are three cases. If the selected row is a print target, the pair is rebuilt.
            // If no employee is to be printed, the list is emptied, so the page shows only the
            // instructions area. Otherwise the list from the previous call is reused.
            if (IsPrintingForSelectedEmployee())
            {
                currentPrintPreviewList = GetPreviewEmployeeModelList();
            }
            else if (IsAllNotPrinting())
            {
                currentPrintPreviewList.Clear();
            }
            // The company-name flag is set before the models become the layers' DataContext.
            this.BindHeaderInfo(this.currentPrintPreviewList);
            control.BindPrintModel(currentPrintPreviewList);

            ApplyPrintTicket(control);
            // Preview always returns exactly one page, whatever the list size.
            return new List<PrintPage>() { control.NenchoKojinPage };
        }

        /// <summary>
        /// 右クリックメニューで印刷対象にしているか。
        /// </summary>
        /// <returns></returns>
        private bool IsPrintingForSelectedEmployee()
        {
            bool result = false;
            if (_container.GetSelectedModel<GridViewModelBase>().印刷対象である)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 全社員「印刷しない」を確認
        /// </summary>
        /// <returns></returns>
        private bool IsAllNotPrinting()
        {
            // True only when the printing sequence is empty; Count() enumerates the whole sequence
            // to find this.
            return _container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Count() == 0;
        }

        /// <summary>
        /// 印刷または、プレビュー用従業員リストより２件ずつのリストを取得します。
        /// ２件ずつを１ページに印刷
        /// </summary>
        /// <returns></returns>
        private List<NenchoMeisaiKojinPrintModel> GetPreviewEmployeeModelList()
        {
            List<NenchoMeisaiKojinPrintModel> resultList = new List<NenchoMeisaiKojinPrintModel>();

            // Materialised as a List so that FindIndex and indexed access work on a fixed
            // snapshot.
            List<IEmployeeModelForPrint> printingModelList = _container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();

            if (printingModelList.Count > 0)
            {
                //選択データとる
                var gridModel = _container.GetSelectedModel<GridViewModelBase>();
                NenchoMeisaiKojinPrintModel selectedModel = gridModel.ModelForPrint as NenchoMeisaiKojinPrintModel;
                //印刷対象
                if (gridModel.印刷対象でない)
                {
                    return resultList;
                }

                //選択されるデータは偶数場合
                int rowNumber = printingModelList.FindIndex(emp => emp.Id == selectedModel.Id);
                if ((rowNumber % 2) == 0)
                {
                    resultList.Add(selectedModel);
                    if (rowNumber + 1 < printingModelList.Count)
                    {
                        //次のデータ
                        resultList.Add((NenchoMeisaiKojinPrintModel)printingModelList[rowNumber + 1]);
                    }
                    else
                    {
                        // The null keeps the selected model in the upper slot, and the page
                        // collapses the empty lower layer.
                        resultList.Add(null);
                    }
                }
                else
                {
                    //前のデータ
                    if ((rowNumber - 1) >= 0)
                    {
                        resultList.Add((NenchoMeisaiKojinPrintModel)printingModelList[rowNumber - 1]);
                    }
                    else
                    {
                        // Reached only when rowNumber is -1, since any odd index of 1 or more has
                        // a valid predecessor.
                        resultList.Add(null);
                    }

                    resultList.Add(selectedModel);
                }
            }
            // Only the models shown in the preview are loaded, not the whole printing list.
            this.LoadModelData(resultList);
            return resultList;
        }

        /// <summary>
        ///  ModelのLoadOnceメソッドを呼び出します。
        /// </summary>
        /// <param name="modelList"></param>
        private void LoadModelData(List<NenchoMeisaiKojinPrintModel> modelList)
        {
            if (modelList == null)
            {
                return;
            }
            // Null slots produced by the pairing are skipped. LoadOnce is called on each remaining
            // model every time this runs.
            modelList.ForEach(m =>
            {
                if (m != null)
                {
                    m.LoadOnce();
                }
            });
        }

        /// <summary>
        /// テスト用に印刷元となるVisualを返します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // No test page is produced, which is consistent with CanTestPrint returning false.
            return new List<PrintPage>();
        }

        /// <summary>
        /// 印刷用に、印刷元となるVisualを返します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // The list is read once, but pages come from an iterator, so each pair is loaded,
            // bound and sized only when the caller asks for that page.
            List<IEmployeeModelForPrint> printingModelList = _container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().ToList();

            // For example, five employees give i = 0, 2 and 4, producing the pages (0,1), (2,3)
            // and (4,null).
            for (int i = 0; i < printingModelList.Count; i += 2)
            {
                NenchoMeisaiKojinPage control = new NenchoMeisaiKojinPage();

                //２件ずつ印刷する
                NenchoMeisaiKojinPrintModel printModel = printingModelList[i] as NenchoMeisaiKojinPrintModel;
                NenchoMeisaiKojinPrintModel printModel2 = (i + 1) < printingModelList.Count ? printingModelList[i + 1] as NenchoMeisaiKojinPrintModel : null;

                List<NenchoMeisaiKojinPrintModel> printModelList = new List<NenchoMeisaiKojinPrintModel>() { printModel, printModel2 };

                //印刷モデルデータをロードする
                this.LoadModelData(printModelList);

                //会社設定データをロードする
                this.BindHeaderInfo(printModelList);

                control.BindPrintModel(printModelList);
                // The presenter and its scale are resolved again for every page.
                ApplyPrintTicket(control);

                yield return control.NenchoKojinPage;
            }
        }

        /// <summary>
        ///  ModelのHeader配置の会社名Visibilityを　会社設定の申告書「事業所名」に設定
        /// </summary>
        /// <param name="modelList"></param>
        private void BindHeaderInfo(List<NenchoMeisaiKojinPrintModel> modelList)
        {
            // Resolved once per call, with ReportName as the registration name. Its Outputs事業所名
            // value is copied to each non-null model.
            HeaderFooterModel headerModel = _container.Resolve<HeaderFooterModel>(this.ReportName);
            if (modelList != null)
            {
                modelList.ForEach(model =>
                {
                    if (model != null)
                    {
                        model.Is会社名表示する = headerModel.Outputs事業所名;
                    }
                });
            }
        }

        /// <summary>
        /// フォームがアクティブになったときに呼ばれます。
        /// </summary>
        public void OnShow()
        {
        }

        /// <summary>
        /// フォームが非アクティブになったときに呼ばれます。
        /// </summary>
        public void OnClosed()
        {
        }

        #endregion
    }
}
