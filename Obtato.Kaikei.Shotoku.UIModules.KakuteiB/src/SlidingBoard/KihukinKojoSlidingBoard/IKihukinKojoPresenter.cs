using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard
{
    /// <summary>
    /// The presenter of the 寄附金控除 sliding board.
    /// </summary>
    public interface IKihukinKojoPresenter : IBasePresenter
    {
    }
}
