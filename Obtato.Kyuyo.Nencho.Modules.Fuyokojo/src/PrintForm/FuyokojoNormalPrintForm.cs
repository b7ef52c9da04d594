/*
 * Print form for the government-specified layout printed on plain paper; it supplies its display
 * name and sets the page size to A4 in every print ticket it builds.
 */
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

// ここの継承している特定の独自クラスにジャンプ
using base1 = Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm.FuyokojoPrintFormBase;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// 扶養控除等申告書で使用する官庁指定タイプの普通紙のフォーマット。
    /// </summary>
    public class FuyokojoNormalPrintForm : base1
    {
        /// <summary>
        /// 種類名
        /// </summary>
        public override string FormName
        {
            get { return "官庁指定タイプ(普通紙)"; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="container">ユニティコンテナ。</param>
        public FuyokojoNormalPrintForm(IUnityContainer container)
            : base(container)
        {
        }
        /// <summary>
        /// PrintTicketにPageSize設定を追加
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        protected override PrintTicket ApplyPrintTicket(PrintPage page)
        {
            // The base ticket is built first and the page size is set afterwards, so the A4
            // setting is applied to the finished ticket from the base class.
            var printTicket = base.ApplyPrintTicket(page);
            // A4に紙サイズを設定
            PrintPageUtility.SetPageSize(printTicket, page, PaperSize.A4);
            return printTicket;
        }
    }
}
