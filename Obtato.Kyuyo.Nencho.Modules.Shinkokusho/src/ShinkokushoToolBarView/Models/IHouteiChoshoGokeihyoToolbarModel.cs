/*
 * Toolbar contract with three commands, each paired with its own Can flag, on top of the shared
 * print members from IPrintableToolBarModel.
 */
namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface IHouteiChoshoGokeihyoToolbarModel : IPrintableToolBarModel
    {
        bool Can集計 { get; }
        void Do集計();

        bool Can内訳確認従業員別 { get; }
        void Do内訳確認従業員別();

        bool Can内訳確認月別 { get; }
        void Do内訳確認月別();

    }
}
