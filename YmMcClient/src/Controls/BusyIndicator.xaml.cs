/*
 * Code-behind for the busy-indicator user control; its constructor only loads the XAML-defined
 * content.
 */
namespace Obtato.MessageCenter.Client.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// 待機アニメーションコントロールのコードビハインド
    /// </summary>
    public partial class BusyIndicator : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BusyIndicator()
        {
            InitializeComponent();
        }
    }
}
