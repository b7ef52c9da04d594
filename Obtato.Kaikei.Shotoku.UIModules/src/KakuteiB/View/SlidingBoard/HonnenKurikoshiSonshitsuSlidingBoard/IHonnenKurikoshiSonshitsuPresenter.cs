using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// 本年分で差し引く繰越損失額スライディングパネルで最初に開くブロック。
    /// The value is the block's index in the board's IsExtended and IsBlockVisible lists.
    /// </summary>
    public enum HonnenKurikoshiSonshitsuBlockType
    {
        第一表 = 0,
        第一表_上場株式等 = 1,
        第三表 = 2,
        第四表 = 3,
    }

    /// <summary>
    /// 本年分で差し引く繰越損失額スライディングパネルのプレゼンター
    /// </summary>
    public interface IHonnenKurikoshiSonshitsuPresenter : IBasePresenter
    {
    }

    /// <summary>
    /// 本年分で差し引く繰越損失額スライディングパネルのビュー
    /// </summary>
    public interface IHonnenKurikoshiSonshitsuView : IBaseView
    {
        /// <summary>
        /// 指定したブロックを開いて初期化する
        /// </summary>
        void Initialize(IBasePresenter presenter, HonnenKurikoshiSonshitsuBlockType openBlock);

        /// <summary>
        /// 表示時にスクロールする要素（なければ null）
        /// </summary>
        FrameworkElement GetScrollTarget();
    }
}
