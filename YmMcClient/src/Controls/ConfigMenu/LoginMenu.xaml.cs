/*
 * Code-behind for a Grid-based menu whose content comes entirely from its XAML. The constructor
 * only loads that markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace Obtato.MessageCenter.Client.Controls.ConfigMenu
{
    /// <summary>
    /// ユーザー認証情報表示メニュー
    /// </summary>
    public partial class LoginMenu : Grid
    {
        /// <summary>
        /// ユーザー認証情報表示メニュー
        /// </summary>
        public LoginMenu()
        {
            InitializeComponent();
        }
    }
}
