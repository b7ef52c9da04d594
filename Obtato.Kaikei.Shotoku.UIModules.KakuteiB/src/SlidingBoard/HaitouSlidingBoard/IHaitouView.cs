using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouSlidingBoard
{
    /// <summary>
    /// The view of the 配当控除 sliding board.
    /// </summary>
    public interface IHaitouView : IBaseView, IRequestableContent
    {
    }
}
