using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    /// <summary>
    /// The view of the 所得の内訳 sliding board.
    /// </summary>
    public interface IShotokuUchiwakeView : IBaseView
    {
    }
}
