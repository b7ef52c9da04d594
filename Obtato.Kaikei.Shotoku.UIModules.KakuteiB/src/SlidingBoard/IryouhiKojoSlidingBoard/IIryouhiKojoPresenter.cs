using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    /// <summary>
    /// The presenter of the 医療費控除 sliding board.
    /// </summary>
    public interface IIryouhiKojoPresenter : IBasePresenter
    {
    }
}
