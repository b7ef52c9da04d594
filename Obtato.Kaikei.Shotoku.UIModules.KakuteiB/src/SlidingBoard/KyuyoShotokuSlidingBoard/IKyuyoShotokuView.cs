using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KyuyoShotokuSlidingBoard
{
    /// <summary>
    /// The view of the 給与所得の金額 sliding board.
    /// </summary>
    public interface IKyuyoShotokuView : IBaseView, IRequestableContent
    {
    }
}
