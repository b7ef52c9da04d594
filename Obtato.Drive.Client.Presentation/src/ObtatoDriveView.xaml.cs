using System.ComponentModel;
using System.Windows;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// サンプルドライブのメイン画面(フォルダのツリーとファイルの一覧)
    /// 閉じる時はログアウトし、ログアウトが取りやめられたら閉じない。
    /// </summary>
    public partial class ObtatoDriveView : Window
    {
        public ObtatoDriveView()
        {
            InitializeComponent();
            this.EnableDrop = true;
        }

        /// <summary>
        /// ファイルのドロップを受け付けるか(ダイアログ表示中は受け付けない)
        /// </summary>
        public bool EnableDrop { get; set; }

        /// <summary>
        /// ログアウト済みで、確認なしに閉じてよいか
        /// </summary>
        private bool _isLoggedOut;

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var vm = this.DataContext as ObtatoDriveViewModel;
            if (vm != null)
            {
                vm.CallCloseEvent += (ss, ee) => this.Close();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (!this._isLoggedOut && AppModel.Instance.Login.IsSuccess)
            {
                var logout = new Logout();
                logout.Execute(null);
                if (!logout.IsLoggedOut)
                {
                    e.Cancel = true;
                    return;
                }
                this._isLoggedOut = true;
            }
            base.OnClosing(e);
        }
    }
}
