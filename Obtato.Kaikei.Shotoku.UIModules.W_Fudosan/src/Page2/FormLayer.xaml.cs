/*
 * Code-behind for the form layer of page 2 of the real-estate income statement; its constructor
 * only builds the content declared in the matching XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// [帳票]不動産所得用画面2Pの入力されるフォーム部分です。
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// [帳票]不動産所得用画面2Pの入力されるフォーム部分を表すUserControlクラスの
        /// インスタンスを初期化します。
        /// </summary>
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
