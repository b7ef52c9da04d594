/*
 * Code-behind for the static layer of page 2; its constructor does nothing beyond
 * InitializeComponent, which builds the elements declared in the matching XAML.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// [帳票]不動産所得用画面2Pの静的要素です。
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        /// <summary>
        /// [帳票]不動産所得用画面2Pの静的要素を表すUserControlクラスの
        /// インスタンスを初期化します。
        /// </summary>
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
