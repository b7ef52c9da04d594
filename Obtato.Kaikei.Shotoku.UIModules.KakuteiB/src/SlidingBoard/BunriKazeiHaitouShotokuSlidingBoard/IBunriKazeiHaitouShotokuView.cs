using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiHaitouShotokuSlidingBoard
{
    /// <summary>
    /// The view of the 分離課税の上場株式等の配当所得等の金額 sliding board.
    /// </summary>
    public interface IBunriKazeiHaitouShotokuView : IBaseView, IBoardContent
    {
    }
}
