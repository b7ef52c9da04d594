/*
 * Code-behind for a Grid that adds no logic of its own. Its constructor only calls
 * InitializeComponent, which builds the elements declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace Obtato.MessageCenter.Client.Controls.ProductContent
{
    /// <summary>
    /// プロダクトコンテンツ一覧
    /// </summary>
    public partial class ProductContentView : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductContentView()
        {
            InitializeComponent();
        }
    }
}
