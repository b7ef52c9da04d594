using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// DepNumControl.xaml の相互作用ロジック
    /// </summary>
    public partial class DepNumControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DepNumControl()
        {
            // The control is an empty placeholder whose XAML holds only a Grid.
            InitializeComponent();
        }
    }
}
