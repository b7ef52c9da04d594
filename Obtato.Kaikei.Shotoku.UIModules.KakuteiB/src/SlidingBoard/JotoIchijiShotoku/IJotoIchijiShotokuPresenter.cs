using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku
{
    /// <summary>
    /// The presenter of the 総合譲渡・一時所得の金額 sliding board.
    /// </summary>
    public interface IJotoIchijiShotokuPresenter : IBasePresenter
    {
    }
}
