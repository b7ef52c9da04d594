/*
 * Code-behind for a UserControl whose only behaviour is calling InitializeComponent to build the
 * content declared in its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonninNenchoMessageControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonninNenchoMessageControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HonninNenchoMessageControl()
        {
            InitializeComponent();
        }
    }
}
