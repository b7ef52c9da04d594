/*
 * Hosts the tab control that holds the page views, and lets callers select and read the current
 * tab by its header string. ChangeTabVisibility shows both "5面" tabs only for index 0 and
 * collapses them otherwise. If the tab panel is not yet in the visual tree, the requested index is
 * stored and applied again on Loaded.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.Selector;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.ViewModel;
using System.Windows.Controls.Primitives;
using Obtato.Kaikei.Shotoku.Library.Helper;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View
{
    public partial class ShinkokuJotoShotokuView : UserControl, IShinkokuJotoShotokuView
    {
        /// <summary>
        /// Starts at 0, so the Loaded handler shows the 5面 tabs unless an earlier call stored
        /// another index.
        /// </summary>
        private int lastIndex;

        public ShinkokuJotoShotokuView()
        {
            InitializeComponent();

            // SelectedValue now means the selected item's Header, so SelectTabItem("2面") selects
            // the tab whose LazyView is headed "2面".
            this.ShinkokuJotoShotokuTab.SelectedValuePath = "Header";

            Loaded += new RoutedEventHandler(ShinkokuJotoShotokuView_Loaded);
        }

        #region IShinkokuJotoShotokuView メンバ

        public object SelectedTabItem
        {
            get
            {
                return this.ShinkokuJotoShotokuTab.SelectedItem;
            }
        }

        public void SelectTabItem(string headerName)
        {
            ShinkokuJotoShotokuTab.SelectedValue = headerName;
        }

        public string GetCurrentTabItem()
        {
            // Returns null when no tab is selected or the selected item is not a LazyView.
            LazyView target = this.SelectedTabItem as LazyView;
            return target == null ? null : target.Header as string;
        }

        public void ChangeTabVisibility(int index)
        {
            // The TabPanel exists only after the template is applied, so calls made before loading
            // find null here.
            var panel = VisualUtility.FindVisualChild<TabPanel>(ShinkokuJotoShotokuTab);
            if (panel == null)
            {
                this.lastIndex = index;
                return;
            }

            // For example, index 0 makes the 5面 tabs visible, and index 2 collapses them.
            var isdai1 = (index == 0);
            foreach (TabItem item in panel.Children)
            {
                var headerString = (string)((item.Content as LazyView).Header);
                if (headerString == "5面(1)" || headerString == "5面(2)")
                {
                    if (!isdai1)
                    {
                        if (item.Visibility == Visibility.Visible)
                        {
                            item.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        if (item.Visibility == Visibility.Collapsed)
                        {
                            item.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }

        protected void ShinkokuJotoShotokuView_Loaded(object sender, RoutedEventArgs e)
        {
            // Applies the index stored by a call made before the panel existed.
            this.ChangeTabVisibility(this.lastIndex);
        }

        public void SetTitle(string title)
        {
            this.譲渡所得の内訳書タイトル.Visibility = Visibility.Hidden;
            this.譲渡所得の内訳書タイトル.Text = title;
            this.譲渡所得の内訳書タイトル.Visibility = Visibility.Visible;
        }

        #endregion
    }
}
