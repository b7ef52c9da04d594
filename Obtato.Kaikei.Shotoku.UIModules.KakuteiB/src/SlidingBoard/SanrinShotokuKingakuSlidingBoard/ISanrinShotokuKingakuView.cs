using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SanrinShotokuKingakuSlidingBoard
{
    /// <summary>
    /// The view of the 山林所得の金額 sliding board.
    /// </summary>
    public interface ISanrinShotokuKingakuView : IBaseView, IBoardContent
    {
    }
}
