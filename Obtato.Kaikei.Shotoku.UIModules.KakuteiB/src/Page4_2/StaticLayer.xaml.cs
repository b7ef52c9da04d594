/*
 * Binds a page 4_2 layer to its presenter: BindData stores the presenter and sets DataContext to
 * the presenter's BindData object for the XAML bindings.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        KakuteiBPage4_2Presenter _presenter;

        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage4_2Presenter presenter)
        {
            _presenter = presenter;
            DataContext = _presenter.BindData;
        }
    }
}
