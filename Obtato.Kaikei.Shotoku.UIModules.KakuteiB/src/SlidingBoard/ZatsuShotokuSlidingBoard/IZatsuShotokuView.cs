using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard
{
    /// <summary>
    /// The view of the 雑所得の金額 sliding board.
    /// </summary>
    public interface IZatsuShotokuView : IBaseView, IRequestableContent
    {
    }
}
