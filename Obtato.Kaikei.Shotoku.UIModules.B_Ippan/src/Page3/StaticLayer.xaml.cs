/*
 * Layer of fixed form wording; the code-behind only calls InitializeComponent, so its content is
 * defined in the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.MojishuInfoUtils;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
    /// <summary>
    /// 固定文言レイヤー
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
