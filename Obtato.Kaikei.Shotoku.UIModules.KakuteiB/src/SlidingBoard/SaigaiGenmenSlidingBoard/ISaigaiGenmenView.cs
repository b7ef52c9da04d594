using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SaigaiGenmenSlidingBoard
{
    /// <summary>
    /// The view of the 災害減免額 sliding board.
    /// </summary>
    public interface ISaigaiGenmenView : IBaseView, IBoardContent
    {
    }
}
