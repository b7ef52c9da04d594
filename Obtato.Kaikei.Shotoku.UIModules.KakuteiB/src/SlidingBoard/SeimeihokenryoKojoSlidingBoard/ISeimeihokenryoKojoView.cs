using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    /// <summary>
    /// The view of the 生命保険料控除 sliding board.
    /// </summary>
    public interface ISeimeihokenryoKojoView : IBaseView, IRequestableContent
    {
    }
}
