using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouShotokuSlidingBoard
{
    /// <summary>
    /// The view of the 配当所得の金額 sliding board.
    /// </summary>
    public interface IHaitouShotokuView : IBaseView, IRequestableContent
    {
    }
}
