/*
 * Stores the page 4_1 presenter through BindData and sets the presenter's BindData object as
 * DataContext, so this layer's XAML bindings read from it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        KakuteiBPage4_1Presenter _presenter;

        public MaskLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage4_1Presenter presenter)
        {
            _presenter = presenter;
            DataContext = _presenter.BindData;
        }
    }
}
