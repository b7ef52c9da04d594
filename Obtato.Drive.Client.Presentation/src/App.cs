using System.Windows;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// サンプルドライブのアプリケーション(ObtatoDrive.exe が起動する)
    /// メイン画面を作ってから起動処理(StartProcess: 引数の解釈、データ送信、ガイド、ログイン)を行い、
    /// ログインできたら期限切れのキャッシュを消し、メイン画面を表示する。
    /// </summary>
    public class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            this.ShutdownMode = ShutdownMode.OnMainWindowClose;
            this.DispatcherUnhandledException += (sender, args) =>
            {
                new Logger().Error(MaintenanceCode.Empty, "処理を続けられないため終了します。", args.Exception);
                args.Handled = true;
                this.Shutdown();
            };
            ObtatoMessages.Instance.Initialize(this.Dispatcher);

            // メッセージ表示などはメイン画面を前提にするので、最初に作っておく(表示はログイン後)
            var view = new ObtatoDriveView();
            this.MainWindow = view;

            new StartProcess().Execute(null);
            if (!AppModel.Instance.Login.IsSuccess)
            {
                this.Shutdown();
                return;
            }

            // 期限を過ぎたキャッシュ(開いたファイルの写し)を消す
            new CleanUpCashFolder().Execute(null);

            view.DataContext = new ObtatoDriveViewModel();
            view.Show();
        }

        protected override void OnSessionEnding(SessionEndingCancelEventArgs e)
        {
            // シャットダウン・ログオフ: メイン画面を閉じる時のログアウトが、セッション終了として動く
            AppModel.Instance.IsEndSession = true;
            base.OnSessionEnding(e);
        }
    }
}
