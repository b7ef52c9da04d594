// Stand-in for Infragistics WPF (Infragistics): shared boxed values used as dependency property defaults.
using System.Windows;

namespace Infragistics
{
    /// <summary>Pre-boxed values, so property metadata and SetValue calls do not box each time.</summary>
    public static class KnownBoxes
    {
        public static readonly object FalseBox = false;
        public static readonly object TrueBox = true;
        public static readonly object HorizontalAlignmentStretchBox = HorizontalAlignment.Stretch;
        public static readonly object VerticalAlignmentStretchBox = VerticalAlignment.Stretch;
    }
}
