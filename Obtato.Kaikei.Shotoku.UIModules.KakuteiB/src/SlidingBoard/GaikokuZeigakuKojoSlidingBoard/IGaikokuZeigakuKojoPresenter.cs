using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard
{
    /// <summary>
    /// The presenter of the 外国税額控除等 sliding board.
    /// </summary>
    public interface IGaikokuZeigakuKojoPresenter : IBasePresenter
    {
    }
}
