using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SonekiTsusan
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds to the presenter's data as it is at call time. Call this again if BindData is
        /// replaced.
        /// </summary>
        public void BindData(SonekiTsusanPresenter presenter)
        {
            this.DataContext = presenter.BindData;
        }
    }
}
