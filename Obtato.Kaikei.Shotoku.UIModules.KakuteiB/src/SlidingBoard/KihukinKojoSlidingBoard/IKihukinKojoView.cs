using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard
{
    /// <summary>
    /// The view of the 寄附金控除 sliding board.
    /// </summary>
    public interface IKihukinKojoView : IBaseView, IRequestableContent
    {
    }
}
