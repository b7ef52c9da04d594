using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.EnnouTodokedeSlidingBoard
{
    /// <summary>
    /// The view of the 延納の届出 sliding board.
    /// </summary>
    public interface IEnnouTodokedeView : IBaseView, IBoardContent
    {
    }
}
