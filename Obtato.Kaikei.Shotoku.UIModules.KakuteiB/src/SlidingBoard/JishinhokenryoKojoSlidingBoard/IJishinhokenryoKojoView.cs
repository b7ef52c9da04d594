using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
    /// <summary>
    /// The view of the 地震保険料控除 sliding board.
    /// </summary>
    public interface IJishinhokenryoKojoView : IBaseView, IRequestableContent
    {
    }

    /// <summary>
    /// The presenter of the 地震保険料控除 sliding board.
    /// </summary>
    public interface IJishinhokenryoKojoPresenter : IBasePresenter
    {
    }
}
