/*
 * Code-behind for the login progress window; once loaded it hands its window handle to the
 * progress view model as Parent, so message boxes the view model shows are owned by this window.
 */
using System.Windows;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel;
namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// LoginProgress.xaml の相互作用ロジック
    /// </summary>
    public partial class LoginProgress : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is ProgressDialogViewModel)
            {
                // The native handle exists only after the window is created, which is why this is
                // done on Loaded.
                var wih = new WindowInteropHelper(this);

                ((ProgressDialogViewModel)this.DataContext).Parent = wih.Handle;
            }
        }
    }
}
