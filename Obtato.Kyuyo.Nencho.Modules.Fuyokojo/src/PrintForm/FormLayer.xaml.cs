/*
 * Code-behind for the XAML format layer of the deduction declaration; the constructor only loads
 * the markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// 扶養控除等申告書で使用するフォーマット。
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
