// Stand-in for Infragistics WPF (Infragistics.Windows.Licensing): a view imports this namespace but uses
// none of its types. No licence key or licence check is provided; this holder keeps the namespace present.
namespace Infragistics.Windows.Licensing
{
    internal static class NamespaceHolder
    {
    }
}
