/*
 * Code-behind for a WPF user control whose visible content comes entirely from its paired XAML
 * markup.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H25
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLayer()
        {
            // Builds the element tree declared in XAML; without it the control shows nothing.
            InitializeComponent();
        }
    }
}
