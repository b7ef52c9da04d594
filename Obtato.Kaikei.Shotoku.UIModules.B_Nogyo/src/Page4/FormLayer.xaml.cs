/*
 * Code-behind for a layer whose content is defined entirely in its XAML; the constructor only
 * loads that markup.
 */
#region using

using System.Windows.Controls;
using System.Windows;

#endregion


namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// 前面表示枠レイヤー
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
