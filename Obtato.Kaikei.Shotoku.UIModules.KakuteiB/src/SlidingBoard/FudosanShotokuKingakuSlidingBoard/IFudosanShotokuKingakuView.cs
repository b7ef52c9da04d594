using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.FudosanShotokuKingakuSlidingBoard
{
    /// <summary>
    /// The view of the 不動産所得の金額 sliding board.
    /// </summary>
    public interface IFudosanShotokuKingakuView : IBaseView, IBoardContent
    {
    }
}
