// Stand-in for Infragistics WPF (Infragistics.Windows.Controls.Events): the views import this namespace
// but use none of its types; this holder keeps the namespace present.
namespace Infragistics.Windows.Controls.Events
{
    internal static class NamespaceHolder
    {
    }
}
