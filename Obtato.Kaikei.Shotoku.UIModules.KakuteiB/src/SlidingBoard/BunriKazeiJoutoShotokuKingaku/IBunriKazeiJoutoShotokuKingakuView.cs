using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiJoutoShotokuKingaku
{
    /// <summary>
    /// The view of the 分離課税の譲渡所得の金額 sliding board.
    /// </summary>
    public interface IBunriKazeiJoutoShotokuKingakuView : IBaseView, IBoardContent
    {
    }
}
