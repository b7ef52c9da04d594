/*
 * Carries the toolbar state for a report screen: the employee shown, the employee list and its
 * sort key, and the name of the report view on display. Every property is a plain settable
 * auto-property with no checks.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon.PresenterArgs
{
    public class ShinkokushoToolBarPresenterArg
    {
        /// <summary>
        /// 現在表示されている従業員
        /// </summary>
        public EmployeeModel CurrentEmployeeModel { get; set; }

        /// <summary>
        /// 従業員リスト
        /// </summary>
        public EmployeeModel[] EmployeeModelArray { get; set; }

        /// <summary>
        /// 表示中の申告書レポートのビュー名
        /// </summary>
        public string ShinkokushoReportViewName { get; set; }

        /// <summary>
        /// 従業員リストの表示順
        /// </summary>
        public ePortalListSortKey EmployeeModelArrayOrder { get; set; }
    }
}
