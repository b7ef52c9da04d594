/*
 * Code-behind for a control whose constructor only builds its XAML-defined content through
 * InitializeComponent; it holds no state or handlers.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonninControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonninControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HonninControl()
        {
            InitializeComponent();
        }
    }

}
