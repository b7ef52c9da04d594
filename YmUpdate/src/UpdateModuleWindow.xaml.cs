/*
 * Code-behind for the main update window. On construction it shows a shield icon on Windows Vista
 * and later and lets the header drag the window; on first load it takes focus and registers with
 * Messenger so the view model in its DataContext can hide it with HideWindowMessage. The list
 * buttons open modal child windows that share the same DataContext behind a lightbox overlay, and
 * the update and close actions are forwarded to the view model's StartUpdate and CancelUpdate.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using Obtato.IxroTo.Controls;
using Obtato.IxroTo.Log;
using Obtato.YmUpdate.Controls;
using Obtato.YmUpdate.Mvvm;
using Obtato.YmUpdate.Properties;
using Obtato.YmUtil;
using System.Text;

namespace Obtato.YmUpdate
{
    /// <summary>
    /// UpdateModuleWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class UpdateModuleWindow : Window
    {
        static readonly Logger log = new Logger();

        bool isLoaded;
        /// <summary>
        /// Created only when the version check passes, so it can be null; released in
        /// Window_Closed.
        /// </summary>
        ShieldIcon shield;

        public UpdateModuleWindow()
        {
            this.InitializeComponent();

            this.Initialize();
        }

        /// <summary>
        /// エラーログとメッセージを表示します。
        /// </summary>
        private static void ShowFatalLogAndErrorMessage(Exception ex)
        {
            // Used by the list button handlers, so a failure there is both logged and reported to
            // the user in a message box.
            log.Fatal(new MaintenanceCode(30000), "システムエラーが発生しました。", ex);

            var sb = new StringBuilder();
            sb.AppendLine("不明なエラーが発生したため、オンラインアップデートを中止します。");
            sb.Append(    "しばらく時間をおいてからオンラインアップデートを行ってください。");
            sb.Append(    "再度同じエラーが出た場合は、カスタマーセンターにご連絡ください。");
            CCMessageBox.Show(sb.ToString(), Properties.Resources.AppCaption, MessageBoxImage.Error);
        }
        
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
		{
            // WindowsVista以降か判定
            OperatingSystem os = Environment.OSVersion;
            // Vista reports NT version 6.0, so Windows 7 (6.1) gets the shield while XP (5.1)
            // leaves shieldImage untouched.
            if (os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 0))
            {
                // シールドアイコンを取得
                this.shield = new ShieldIcon();
                this.shieldImage.Source = this.shield.ToBitmapSource();
            }

            // ドラッグでウィンドウ移動できるように、マウスイベントを登録する
            this.header.PreviewMouseLeftButtonDown += delegate { DragMove(); };
		}

        /// <summary>
        /// ウィンドウを閉じるメッセージを受け取ったら、Hide()を実行する
        /// </summary>
        private void HideWindow(HideWindowMessage msg)
        {
            // Hide keeps the window and view model alive; Close would instead raise Window_Closed
            // and cancel the update.
            this.Hide();
        }

        /// <summary>
        /// 画面ロード時のイベントの処理
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this.isLoaded)
            {
                // Clearing Topmost lets other windows cover this one again, and Activate brings it
                // to the foreground.
                this.Topmost = false;
                this.Activate();

                // Enterキー押下でアップデートが開始できるように、アップデートボタンにフォーカスする
                Keyboard.Focus(this.updateButton);

                // メインウィンドウを閉じるメッセージの受信先として登録する
                Mvvm.Messenger.Default.Register<HideWindowMessage>(this, this.HideWindow);

                // The flag keeps this setup to the first Loaded event, so HideWindow is registered
                // with Messenger only once.
                this.isLoaded = true;
            }
        }

        /// <summary>
        /// 画面クローズ時のイベントの処理
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Null on systems older than Vista, where no shield icon was created.
            if (this.shield != null)
            {
                this.shield.Dispose();
            }

            // ここで閉じられた（エスケープキーを押された）場合、dispose
            ((UpdateModuleViewModel)this.DataContext).CancelUpdate();
        }

        /// <summary>
        /// ハイパーリンクをクリック時、アドレスをブラウザを起動して表示する
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.ToString()));
            }
            catch (Exception ex)
            {
                log.Fatal(new MaintenanceCode(30000), "システムエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// 登録済リスト表示ボタンクリック時の処理
        /// </summary>
        private void ShowInstalledModulesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Obtato.IxroTo.Laou.OpeLog.OnlineUpdate.Logger.Instance.ViewInstalledModuleList();

                // ライトボックスを表示する。
                this.lightBoxBorder.Visibility = Visibility.Visible;
                // ShowDialog blocks until the child window closes, so the overlay stays visible
                // exactly while the dialog is open.
                var window = new InstalledModuleWindow();
                // Sharing the DataContext binds the child window to the same view model as this
                // window.
                window.DataContext = this.DataContext;
                window.Owner = this;
                window.ShowDialog();
                this.lightBoxBorder.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ShowFatalLogAndErrorMessage(ex);
            }
        }

        /// <summary>
        /// 表示編集ボタンクリック時の処理
        /// </summary>
        private void ShowEditDisplayButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Obtato.IxroTo.Laou.OpeLog.OnlineUpdate.Logger.Instance.ViewToggleModuleList();

                // ライトボックスを表示する。
                this.lightBoxBorder.Visibility = Visibility.Visible;
                var window = new EditDisplayListWindow();
                window.DataContext = this.DataContext;
                window.Owner = this;
                // ShowDialog returns bool?; only true counts as confirmed, while false or null
                // leaves the list selection as it is.
                var ret = window.ShowDialog() == true;
                if (ret) this.uninstalledModuleList.SelectFirst();
                this.lightBoxBorder.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ShowFatalLogAndErrorMessage(ex);
            }
        }

        /// <summary>
        /// モジュールのリストボックスの選択変更時のイベントです。<br />
        /// </summary>
        private void DataGrid_ModuleSelected(object sender, ModuleEventArgs e)
        {
        }

        /// <summary>
        /// アップデートボタンクリック時の処理
        /// </summary>
        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            // Only UnexecutableException is handled: an abort shuts the whole application down and
            // any other UnexecutableException is ignored, while other exception types reach the
            // application's DispatcherUnhandledException handler, which logs them and shuts down.
            try
            {
                ((UpdateModuleViewModel)this.DataContext).StartUpdate(this);
            }
            catch (UnexecutableException ex)
            {
                // ユーザキャンセルの場合は何もしない。
                // システムエラーの場合はウィンドウを表示しない。
                if(ex.IsAbort)
                {
                    // お願いや企業ネット設定がらみの特殊なエラー
                    Application.Current.Shutdown();
                }
            }
        }

        /// <summary>
        /// 閉じるボタンクリック時の処理
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing raises Window_Closed, which calls CancelUpdate, so this button and closing
            // the window by other means both cancel the update.
            this.Close();
        }
    }
}
