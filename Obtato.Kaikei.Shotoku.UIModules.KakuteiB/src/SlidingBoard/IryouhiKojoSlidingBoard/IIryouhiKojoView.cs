using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    /// <summary>
    /// The view of the 医療費控除 sliding board.
    /// </summary>
    public interface IIryouhiKojoView : IBaseView, IRequestableContent
    {
    }
}
