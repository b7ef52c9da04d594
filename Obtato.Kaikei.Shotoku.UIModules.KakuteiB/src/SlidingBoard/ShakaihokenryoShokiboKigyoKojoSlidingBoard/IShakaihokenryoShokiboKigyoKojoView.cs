using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard
{
    /// <summary>
    /// The view of the 社会保険料控除・小規模企業共済等掛金控除 sliding board.
    /// </summary>
    public interface IShakaihokenryoShokiboKigyoKojoView : IBaseView, IRequestableContent
    {
    }
}
