using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard
{
    /// <summary>
    /// The view of the 小規模企業共済等掛金控除 sliding board.
    /// </summary>
    public interface ISyokiboKigyoView : IBaseView, IRequestableContent
    {
    }
}
