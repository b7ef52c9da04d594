using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
    /// <summary>
    /// The presenter of the 還付される税金の受取場所 sliding board.
    /// </summary>
    public interface IKampukinUketoriBashoPresenter : IBasePresenter
    {
    }
}
