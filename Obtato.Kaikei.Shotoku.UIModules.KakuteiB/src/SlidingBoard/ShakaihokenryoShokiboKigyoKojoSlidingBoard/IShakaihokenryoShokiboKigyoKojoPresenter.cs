using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard
{
    /// <summary>
    /// The presenter of the 社会保険料控除・小規模企業共済等掛金控除 sliding board.
    /// </summary>
    public interface IShakaihokenryoShokiboKigyoKojoPresenter : IBasePresenter
    {
    }
}
