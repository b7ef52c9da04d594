/*
 * Code-behind for a Grid-based list view that holds no code of its own. Its only step, in the
 * constructor, is InitializeComponent, which loads the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace Obtato.MessageCenter.Client.Controls.ProductContent
{
    /// <summary>
    /// プロダクトランチャー一覧
    /// </summary>
    public partial class ProductLauncherView : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductLauncherView()
        {
            InitializeComponent();
        }
    }
}
