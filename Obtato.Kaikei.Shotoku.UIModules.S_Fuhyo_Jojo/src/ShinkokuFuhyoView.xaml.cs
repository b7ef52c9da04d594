/*
 * Main container view whose tab control is selected by header text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View
{
    /// <summary>
    /// ShinkokuFuhyoView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinkokuFuhyoView : UserControl, IShinkokuFuhyoView
    {
        public ShinkokuFuhyoView()
        {
            InitializeComponent();
            // With Header as SelectedValuePath, setting SelectedValue to "2面" selects the tab that
            // was added with that header.
            ShinkokuFuhyoTab.SelectedValuePath = "Header";
        }

        #region IShinkokuFuhyoView メンバ

        public object SelectedTabItem
        {
            get
            {
                return ShinkokuFuhyoTab.SelectedItem;
            }
        }

        public void SelectTabItem(string headerName)
        {
            ShinkokuFuhyoTab.SelectedValue = headerName;
        }
        #endregion
    }
}
