using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// NaviExpander.xaml の相互作用ロジック
    /// </summary>
    public partial class NaviExpander : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NaviExpander()
        {
            // Creates the "shosai" and "mainContainer" elements that are named in the XAML.
            InitializeComponent();
        }
    }
}
