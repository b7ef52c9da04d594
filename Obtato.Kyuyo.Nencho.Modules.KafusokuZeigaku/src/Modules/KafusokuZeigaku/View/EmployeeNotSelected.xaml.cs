using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View
{
    /// <summary>
    /// The placeholder the list shows in place of the grid while no employee is totalled.
    /// </summary>
    public partial class EmployeeNotSelected : UserControl
    {
        public EmployeeNotSelected()
        {
            InitializeComponent();
        }
    }
}
