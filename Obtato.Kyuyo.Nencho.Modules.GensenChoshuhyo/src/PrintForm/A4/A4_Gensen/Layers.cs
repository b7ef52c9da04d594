// Plain layers of this print form: the first commit names them in the page's XAML but holds
// no artwork for them. Each is an empty layer that takes the page's data context.
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Gensen
{
    public class StaticLayer_Gensen : UserControl
    {
    }
}
