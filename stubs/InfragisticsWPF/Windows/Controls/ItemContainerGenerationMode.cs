// Stand-in for Infragistics WPF (Infragistics.Windows.Controls): how a list control creates item containers.
namespace Infragistics.Windows.Controls
{
    /// <summary>How record presenters are generated. The stand-in realizes every record either way.</summary>
    public enum ItemContainerGenerationMode
    {
        Virtualize,
        LazyLoad,
    }
}
