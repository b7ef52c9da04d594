using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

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
        /// Always null. The view's XAML holds only the page's region, with no tab items.
        /// </summary>
        public object SelectedTabItem
        {
            get { return null; }
        }

        /// <summary>
        /// The lightbox lives on the page views; like PageView, this view hands out a placeholder
        /// layer rather than null.
        /// </summary>
        public LightboxLayer LightBoxLayer
        {
            get { return _lightBoxLayer; }
        }

        private readonly LightboxLayer _lightBoxLayer = new LightboxLayer();

    }
}
