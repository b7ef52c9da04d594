/*
 * Clears an EmployeeSelector and installs the filters that decide which employees are counted for
 * a given view name. Each of five declaration views asks for one status filter holding 未処理 and 途中
 * and also sets NenchoTargetFilter.IsNenchoTaisho to true. NenzeigakuDialogView only sets the
 * tax-calculation flag to false.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    public class FilterBizLogic
    {
        /// <summary>
        /// 従業員数表示のフィルタを取得して設定する処理
        /// </summary>
        public static void SetupEmployeeCountFilter(EmployeeSelector selector, String viewName)
        {
            // Clearing first means filters from a previously shown view never combine with the new
            // ones. A view name that matches no case leaves the selector with no filters at all.
            selector.RemoveAllFilters();

            switch (viewName)
            {
                case "FuyokojoView":
                    // Both statuses go into the same filter, so an employee matches when the
                    // status is either 未処理 or 途中.
                    FuyoStatusFilter fuyoStatusFilter = selector.GetFilter<FuyoStatusFilter>(true);
                    fuyoStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
                    fuyoStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
                    // This narrows the status match further, so the employee must also pass
                    // NenchoTargetFilter with IsNenchoTaisho true.
                    selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = true;
                    break;
                case "HokenryoKojoView":
                    HokenryoKojoStatusFilter hokenryoKojoStatusFilter = selector.GetFilter<HokenryoKojoStatusFilter>(true);
                    hokenryoKojoStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
                    hokenryoKojoStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
                    selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = true;
                    break;
                case "KihaishoKojoView":
                    HaigushaKojoStatusFilter haigushaKojoStatusFilter = selector.GetFilter<HaigushaKojoStatusFilter>(true);
                    haigushaKojoStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
                    haigushaKojoStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
                    selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = true;
                    break;
                case "JutakuLoanView":
                    JutakuLoanStatusFilter jutakuLoanStatusFilter = selector.GetFilter<JutakuLoanStatusFilter>(true);
                    jutakuLoanStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
                    jutakuLoanStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
                    selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = true;
                    break;
                case "ZenshokuView":
                    ZenshokuStatusFilter zenshokuStatusFilter = selector.GetFilter<ZenshokuStatusFilter>(true);
                    zenshokuStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
                    zenshokuStatusFilter.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
                    selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = true;
                    break;
                // No NenchoTargetFilter is set here. With HasTaxCalculated false,
                // TaxCalculationStatusFilter passes only employees whose Has税額算出が行われた is false.
                case "NenzeigakuDialogView":
                    TaxCalculationStatusFilter taxCalculationStatusFilter = selector.GetFilter<TaxCalculationStatusFilter>(true);
                    taxCalculationStatusFilter.HasTaxCalculated = false;
                    break;
            }
        }

    }
}
