using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard
{
    /// <summary>
    /// The view of the 退職所得の金額 sliding board.
    /// </summary>
    public interface ITaishokuShotokuKingakuView : IBaseView
    {
    }
}
