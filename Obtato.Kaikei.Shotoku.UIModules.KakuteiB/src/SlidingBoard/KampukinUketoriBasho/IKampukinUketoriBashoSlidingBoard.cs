using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
    /// <summary>
    /// The view of the 還付される税金の受取場所 sliding board.
    /// </summary>
    public interface IKampukinUketoriBashoSlidingBoard : IBaseView, IBoardContent
    {
    }
}
