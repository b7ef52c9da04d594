/*
 * Toolbar contract in which 集計, 精算 and Export each pair a Can flag with the action it gates, plus
 * printing.
 */
namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface IKafusokuZeigakuToolbarModel : IPrintableToolBarModel
    {
        bool Can集計 { get; }
        void Do集計();
        bool Can精算 { get; }
        void Do精算();

        bool CanExport { get; }
        void Export();
    }
}
