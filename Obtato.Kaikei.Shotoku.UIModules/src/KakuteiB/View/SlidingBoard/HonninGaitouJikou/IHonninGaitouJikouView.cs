using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    /// 本人、配偶者、親族に関する事項スライディングパネルで最初に開くブロック
    /// </summary>
    public enum HonninGaitouJikouBlockType
    {
        None,
        HaigushaFuyoushinzoku,
    }

    /// <summary>
    /// 本人、配偶者、親族に関する事項スライディングパネルのビュー
    /// </summary>
    public interface IHonninGaitouJikouView : IBaseView
    {
        /// <summary>
        /// 表示時にスクロールする要素（なければ null）
        /// </summary>
        FrameworkElement GetScrollTarget();
    }
}
