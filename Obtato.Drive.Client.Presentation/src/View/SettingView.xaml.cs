/*
 * Code-behind for a settings window that closes itself when its bound SettingViewModel raises
 * CloseView. The handler is attached whenever DataContext changes to a SettingViewModel.
 */
using System.Windows;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// SettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingView
    {
        public SettingView()
        {
            InitializeComponent();
        }
    
        
        /// <summary>
        /// 画面イベント：データコンテキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var vm = this.DataContext as SettingViewModel;
            if (vm != null)
            {
                // The view model does not close the window itself; it raises CloseView and this
                // handler calls Close.
                vm.CloseView += (ss, ee) =>
                {
                    this.Close();
                };
            }
        }
        
    }
}
