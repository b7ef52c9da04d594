using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard
{
    /// <summary>
    /// The view of the 外国税額控除等 sliding board.
    /// </summary>
    public interface IGaikokuZeigakuKojoView : IBaseView, IBoardContent
    {
    }
}
