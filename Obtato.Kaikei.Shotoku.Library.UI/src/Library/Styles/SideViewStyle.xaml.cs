using System.Dynamic;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.Styles
{
    public partial class SideViewStyle
        : ResourceDictionary
    {
    }
}
