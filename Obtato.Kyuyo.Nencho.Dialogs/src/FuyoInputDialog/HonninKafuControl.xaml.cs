/*
 * Code-behind for a UserControl that only loads its XAML markup in the constructor and adds no
 * state, events or logic.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonninKafuControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonninKafuControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HonninKafuControl()
        {
            InitializeComponent();
        }
    }
}
