using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    /// <summary>
    /// The view of the 分離課税の先物取引に係る雑所得等の金額 sliding board.
    /// </summary>
    public interface IBunriKazeiSakimonoShotokuView : IBaseView, IRequestableContent
    {
    }
}
