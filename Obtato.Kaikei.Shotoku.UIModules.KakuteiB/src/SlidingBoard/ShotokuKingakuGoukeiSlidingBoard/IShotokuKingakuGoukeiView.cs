using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuKingakuGoukeiSlidingBoard
{
    /// <summary>
    /// The view of the 所得金額の合計額 sliding board.
    /// </summary>
    public interface IShotokuKingakuGoukeiView : IBaseView, IBoardContent
    {
    }
}
