/*
 * Mask layer control for page 1: after the constructor loads its XAML, BindData stores the
 * presenter and binds the control to the presenter's data.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    /// <summary>
    /// Page1 表面（発行系帳票）・マスク
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        private KakuteiBPage1Presenter _presenter;

        public MaskLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage1Presenter presenter)
        {
            _presenter = presenter;
            // The control's XAML bindings resolve against this object.
            DataContext = _presenter.BindData;
        }

    }
}
