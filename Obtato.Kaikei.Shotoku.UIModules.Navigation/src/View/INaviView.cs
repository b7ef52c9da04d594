/*
 * Read-only widths of the navigation view and its content-board content.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View
{
    /// <summary>
    /// 操作ナビのビュー
    /// </summary>
    public interface INaviView
    {
        double ActualWidth { get; }
        double ContentBoardContentWidth { get; }
        
    }
}
