using System.Windows;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// 取引のハイライト変更通知の引数
    /// </summary>
    public class HighlightChangedEventArgs : RoutedEventArgs
    {
    }
}
