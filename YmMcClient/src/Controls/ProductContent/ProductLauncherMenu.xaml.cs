/*
 * Code-behind for a Grid-based side menu with no logic of its own. Its constructor builds the
 * XAML-declared elements by calling InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace Obtato.MessageCenter.Client.Controls.ProductContent
{
    /// <summary>
    /// プロダクトランチャー右メニュー
    /// </summary>
    public partial class ProductLauncherMenu : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductLauncherMenu()
        {
            InitializeComponent();
        }
    }
}
