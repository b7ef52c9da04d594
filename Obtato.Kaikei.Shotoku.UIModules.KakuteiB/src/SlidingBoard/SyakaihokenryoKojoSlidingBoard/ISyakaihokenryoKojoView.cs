using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard
{
    /// <summary>
    /// The view of the 社会保険料控除 sliding board.
    /// </summary>
    public interface ISyakaihokenryoKojoView : IBaseView, IRequestableContent
    {
    }
}
