using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    /// <summary>
    /// The presenter of the 生命保険料控除 sliding board.
    /// </summary>
    public interface ISeimeihokenryoKojoPresenter : IBasePresenter
    {
    }
}
