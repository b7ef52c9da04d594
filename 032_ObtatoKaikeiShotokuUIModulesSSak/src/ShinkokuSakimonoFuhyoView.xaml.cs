using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View
{
    /// <summary>
    /// ShinkokuSakimonoFuhyoView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinkokuSakimonoFuhyoView : UserControl, IShinkokuSakimonoFuhyoView
    {
        public ShinkokuSakimonoFuhyoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always null. The view's XAML holds only an empty Grid, with no tab items.
        /// </summary>
        public object SelectedTabItem
        {
            get { return null; }
        }

    }
}
