/*
 * Declares the presenter contract for the total income board: the bound total income data, saving,
 * recalculation and help.
 */
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuKingakuGoukeiSlidingBoard
{
    public interface IShotokuKingakuGoukeiPresenter : IBasePresenter
    {
        Data.所得金額の合計額 BindData { get; set; }

        bool Save();

        void Calculate();

        void ShowHelp();
    }
}
