using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard
{
    /// <summary>
    /// The presenter of the 社会保険料控除 sliding board.
    /// </summary>
    public interface ISyakaihokenryoKojoPresenter : IBasePresenter
    {
    }
}
