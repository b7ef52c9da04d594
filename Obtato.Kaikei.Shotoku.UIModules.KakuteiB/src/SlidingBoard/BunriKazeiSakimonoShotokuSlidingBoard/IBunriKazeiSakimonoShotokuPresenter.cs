using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    /// <summary>
    /// The presenter of the 分離課税の先物取引に係る雑所得等の金額 sliding board.
    /// </summary>
    public interface IBunriKazeiSakimonoShotokuPresenter : IBasePresenter
    {
    }
}
