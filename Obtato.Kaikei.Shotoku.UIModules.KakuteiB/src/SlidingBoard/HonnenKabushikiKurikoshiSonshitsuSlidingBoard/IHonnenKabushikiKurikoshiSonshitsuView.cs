using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKabushikiKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// The view of the 本年分の株式等に係る譲渡所得等から差し引く繰越損失額 sliding board.
    /// </summary>
    public interface IHonnenKabushikiKurikoshiSonshitsuView : IBaseView, IBoardContent
    {
    }
}
