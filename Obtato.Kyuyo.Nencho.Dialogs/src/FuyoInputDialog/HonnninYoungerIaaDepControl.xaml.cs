using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonnninYoungerIaaDepControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonnninYoungerIaaDepControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HonnninYoungerIaaDepControl()
        {
            // The minor flag follows the employee's birthday (Show本人情報) and is shown only.
            this.InitializeComponent();
        }
    }
}
