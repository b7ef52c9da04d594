/*
 * Code-behind for an input layer that exposes its owning view, takes the presenter's business data
 * object as its data context, and moves keyboard focus to the element named first when loaded and
 * whenever it becomes visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control;
using Obtato.CommonApp.WPF.Control.Types;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Assigned by the owning view's constructor.
        /// </summary>
        public ITochiTatePage5_2View Page
        {
            get;
            set;
        }

        private TochiTatePage5_2PagePresenter _presenter;

        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プレゼンターの業務データをデータコンテキストにバインドします
        /// </summary>
        public void BindData(TochiTatePage5_2PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Only the change to visible moves focus; becoming hidden leaves focus alone.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(first);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            first.Focus();
        }
    }
}
