using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SengyoSenjuSlidingBoard
{
    /// <summary>
    /// The view of the 事業専従者に関する事項 sliding board.
    /// </summary>
    public interface ISengyoSenjuView : IBaseView, IRequestableContent
    {
    }
}
