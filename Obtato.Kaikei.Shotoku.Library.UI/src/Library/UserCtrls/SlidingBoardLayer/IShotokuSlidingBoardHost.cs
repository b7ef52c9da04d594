/*
 * Extends the sliding board host contract with a TopMargin value supplied by the host.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    /// <summary>
    /// 将来機能拡張用インターフェース
    /// </summary>
    public interface IShotokuSlidingBoardHost : ISlidingBoardHost
    {
        double TopMargin { get; }
    }
}
