/*
 * Toolbar contract of commands gated by Can flags, plus a settable SummaryMode typed from the
 * business-service models, on top of the print members.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface IKinsyuhyoToolbarModel : IPrintableToolBarModel
    {
        bool Can集計 { get; }
        void Do集計();

        bool Can金種選択 { get; }
        void Do金種選択();

        /// <summary>
        /// Unlike the read-only Can flags, this has a setter, so callers can change the mode
        /// directly.
        /// </summary>
        KinsyuhyoSummaryMode SummaryMode { get; set; }
        
        bool Can小計のみ表示 { get; }
        void Do小計のみ表示();

        bool Can全明細表示 { get; }
        void Do全明細表示();

        bool CanExport { get; }
        void Export();
    }
}
