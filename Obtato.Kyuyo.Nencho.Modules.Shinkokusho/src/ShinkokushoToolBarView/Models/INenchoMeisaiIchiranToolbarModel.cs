/*
 * Toolbar contract with three settable display toggles and a gated Export, on top of printing.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface INenchoMeisaiIchiranToolbarModel : IPrintableToolBarModel
    {
        /// <summary>
        /// Each Is flag has a setter, so these are read-write options rather than gated commands.
        /// </summary>
        bool Is入力項目のみ表示 { get; set; }
        bool Is縦方向に従業員を表示 { get; set; }
        bool Is手修正した合計額を強調する { get; set; }

        bool CanExport { get; }
        void Export();
    }
}
