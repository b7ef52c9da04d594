/*
 * Code-behind for a user control whose content is declared wholly in its XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H25
{
    /// <summary>
    /// StaticLayerNencho.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayerNencho : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayerNencho()
        {
            // Loads the XAML-declared elements; without this call the control renders empty.
            InitializeComponent();
        }
    }
}
