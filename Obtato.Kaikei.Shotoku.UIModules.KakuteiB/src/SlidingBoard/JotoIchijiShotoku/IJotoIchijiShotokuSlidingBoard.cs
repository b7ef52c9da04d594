using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku
{
    /// <summary>
    /// The view of the 総合譲渡・一時所得の金額 sliding board.
    /// </summary>
    public interface IJotoIchijiShotokuSlidingBoard : IBaseView, IBoardContent
    {
    }
}
