/*
 * Runs a caller-supplied action on a background thread while a progress window is shown, then
 * closes that window when the action finishes. The view must execute WindowLoadedCommand, which
 * starts the lazily built BackgroundWorker. Its DoWork handler calls ThreadAction, and its
 * completion handler releases the worker and executes CloseCommand, which sets CloseWindow to
 * true. ThreadAction has to be assigned before the window loads, and each bindable property raises
 * PropertyChanged only when its value actually changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    /// <summary>
    /// 起動進捗状況画面のビューモデル
    /// </summary>
    public class StartupProgressViewModel : INotifyPropertyChanged
    {
        // 画面表示可否
        private bool isVisible;

        // 画面を閉じるフラグ
        private bool closeWindow;

        // 進捗メッセージ
        private string progressMessage;

        /// <summary>
        /// 画面の表示可否。
        /// Boolで記載していたプロパティの値を変更する為のバインディング
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is subscribed. The name passed
        /// must match the property name exactly, or a binding will not refresh.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 画面表示可否プロパティ
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }
            set
            {
                // Assigning the current value again raises nothing.
                if (this.isVisible != value)
                {
                    this.isVisible = value;

                    this.OnPropertyChanged("IsVisible");
                }
            }
        }

        /// <summary>
        /// 画面を閉じるフラグ
        /// </summary>
        public bool CloseWindow
        {
            get
            {
                return this.closeWindow;
            }
            set
            {
                if (this.closeWindow != value)
                {
                    this.closeWindow = value;

                    this.OnPropertyChanged("CloseWindow");
                }
            }
        }

        /// <summary>
        /// 進捗メッセージ
        /// </summary>
        public string ProgressMessage
        {
            get
            {
                return this.progressMessage;
            }
            set
            {
                if (this.progressMessage != value)
                {
                    this.progressMessage = value;

                    this.OnPropertyChanged("ProgressMessage");
                }
            }
        }

        /// <summary>
        /// 本起動スレッドのアクション
        /// </summary>
        public Action ThreadAction { get; set; }

        /// <summary>
        /// Windowクローズコマンド
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// Window読み込み時コマンド
        /// </summary>
        public ICommand WindowLoadedCommand { get; set; }

        /// <summary>
        /// Null means no worker exists. The bgWorker property builds one on first read, and
        /// assigning null to that property tears it down again.
        /// </summary>
        private BackgroundWorker bgWorkerImpl;

        /// <summary>
        /// 非同期処理用BackgroundWorker
        /// </summary>
        private BackgroundWorker bgWorker
        {
            get
            {
                // Handlers are attached once, when the worker is created, so repeated reads return
                // the same wired instance rather than stacking subscriptions.
                if (bgWorkerImpl == null)
                {
                    bgWorkerImpl = new BackgroundWorker();
                    bgWorkerImpl.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
                    bgWorkerImpl.DoWork += bgWorker_DoWork;
                }

                return bgWorkerImpl;
            }

            set
            {
                // Only null is acted on: it detaches both handlers, disposes the worker and clears
                // the field, so the next read builds a fresh one. Any non-null value is ignored.
                if (value == null)
                {
                    bgWorkerImpl.RunWorkerCompleted -= bgWorker_RunWorkerCompleted;
                    bgWorkerImpl.DoWork -= bgWorker_DoWork;
                    bgWorkerImpl.Dispose();
                    bgWorkerImpl = null;
                }
            }
        }

        /// <summary>
        /// 非同期での本体スレッド起動処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so ThreadAction must not touch UI objects directly. An
            // exception it throws is captured by BackgroundWorker into the completion arguments,
            // and the completion handler closes the window without looking at them.
            ThreadAction();
        }

        /// <summary>
        /// 非同期処理完了時処理。
        /// Windowを閉じるコマンドを実行し
        /// Windowを閉じる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After this, the null assignment detaches the handlers and drops the worker, so a
            // later load would start with a new one.
            this.bgWorker.Dispose();
            this.bgWorker = null;
            // BackgroundWorker raises completion on the thread that started it when that thread
            // has a synchronization context, so the CloseWindow notification reaches the view on
            // the UI thread.
            this.CloseCommand.Execute(null);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StartupProgressViewModel()
        {
            this.CloseCommand = new DelegateCommand(o => this.Close());

            this.WindowLoadedCommand = new DelegateCommand(o => this.Loaded());

            // The initial text comes from resources. No handler is attached yet during
            // construction, so this raises nothing.
            this.ProgressMessage = Properties.Resources.ProgressMessage;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Loaded()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so the
            // loaded command must run only once per work cycle.
            this.bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Windowを閉じる。
        /// </summary>
        private void Close()
        {
            // Once true, it stays true because nothing here resets it, so a second close raises no
            // notification.
            this.CloseWindow = true;
        }
    }
}
