// Stand-in for Infragistics WPF (Infragistics.Windows.Editors.Events): the views import this namespace
// but use none of its types; this holder keeps the namespace present.
namespace Infragistics.Windows.Editors.Events
{
    internal static class NamespaceHolder
    {
    }
}
