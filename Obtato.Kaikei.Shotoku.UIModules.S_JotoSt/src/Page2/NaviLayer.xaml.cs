/*
 * Shows or hides named navigation shapes declared in the XAML; the page presenter calls
 * ToggleNavigation with an element name and a flag taken from a side-view event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// NaviLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class NaviLayer : UserControl
    {
        /// <summary>
        /// WPFデザイナ用デフォルトコンストラクタ
        /// </summary>
        public NaviLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 切り替えナビゲーションを表示切替します。
        /// </summary>
        /// <param name="name">ナビゲーションID</param>
        /// <param name="status">表示ステータス</param>
        public void ToggleNavigation(string name, bool status)
        {
            // A missing name or an element that is not a Path yields null, and the call then does
            // nothing; false collapses the shape so it takes no layout space.
            Path navi = this.FindName(name) as Path;
            if (navi != null)
            {
                navi.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
