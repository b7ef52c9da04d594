using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard
{
    /// <summary>
    /// The presenter of the 小規模企業共済等掛金控除 sliding board.
    /// </summary>
    public interface ISyokiboKigyoPresenter : IBasePresenter
    {
    }
}
