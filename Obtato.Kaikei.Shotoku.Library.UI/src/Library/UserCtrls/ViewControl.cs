/*
 * Shows one item at a time. Every ViewItem sits in a single-cell Grid and is collapsed by default,
 * and only the selected item is made visible.
 */
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.IO;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// めくれるタイプのUserControl
    /// </summary>
    public class ViewControl : Selector
    {
        /// <summary>
        /// 現在表示中のViewItemのIDを取得または設定します。
        /// </summary>
        public string SelectedID
        {
            // Requires a selection: SelectedItem must be a ViewItem, and with nothing selected the
            // access fails.
            get { return ((ViewItem)SelectedItem).ID; }
            set
            {
                // Selects the first ViewItem whose ID matches; with no match the current selection
                // stays.
                foreach (ViewItem item in Items.OfType<ViewItem>().Where(item => item.ID == value))
                {
                    SelectedItem = item;
                    break;
                }
            }
        }

        public ViewControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// UIの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.Focusable = false;
            Style st = new Style(typeof(ViewItem));
            st.Setters.Add(new Setter(UIElement.VisibilityProperty, Visibility.Collapsed));
            ItemContainerStyle = st;

            using (MemoryStream ms = new MemoryStream(ASCIIEncoding.UTF8.GetBytes(
@"<ItemsPanelTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
    <Grid/>
</ItemsPanelTemplate>")))
            {
                ItemsPanel=(ItemsPanelTemplate)XamlReader.Load(ms);
            }
        }


        /// <summary>
        /// 表示を切り替えます
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            foreach (UIElement newItem in e.AddedItems)
                newItem.Visibility = Visibility.Visible;
            // Deselected items become Hidden, not Collapsed, so they still count toward the Grid's
            // measured size.
            foreach (UIElement oldItem in e.RemovedItems)
                oldItem.Visibility = Visibility.Hidden;
        }
    }
}
