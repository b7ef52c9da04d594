/*
 * Exposes a page header or footer as a WPF element for page layout.
 */
namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    using System.Windows;

    public interface IPageHeaderFooter
    {
        FrameworkElement AsFrameworkElement();
    }
}
