/*
 * WPF user control that shows a presenter's data once BindData makes it the binding source.
 */
#region
using System.Windows.Controls;
#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    public partial class StaticLayer : UserControl
    {
        private KakuteiBPage3Presenter _presenter;

        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage3Presenter presenter)
        {
            _presenter = presenter;
            // XAML bindings resolve against this object; a null presenter throws
            // NullReferenceException here.
            DataContext = _presenter.BindData;
        }
    }
}
