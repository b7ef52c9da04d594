/*
 * Fixed layer control for page 1: BindData sets its DataContext to the presenter's BindData, and
 * unlike the mask layer it does not keep the presenter.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    /// <summary>
    /// Page1 表面（発行系帳票）・固定
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage1Presenter presenter)
        {
            DataContext = presenter.BindData;
        }
    }
}
