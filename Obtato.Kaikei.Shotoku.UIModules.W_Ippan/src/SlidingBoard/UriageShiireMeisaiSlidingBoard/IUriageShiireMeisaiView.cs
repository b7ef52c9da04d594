using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 売上／仕入明細画面ビューインターフェース（スライディングボードのコンテンツ）
    /// </summary>
    public interface IUriageShiireMeisaiView : IBaseView, IRequestableContent
    {
    }
}
