/*
 * Code-behind for a user control that only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
    /// <summary>
    /// フォーム レイヤー
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>フォーム レイヤー</summary>
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
