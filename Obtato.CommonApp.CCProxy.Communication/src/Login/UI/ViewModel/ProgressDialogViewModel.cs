/*
 * Runs the login on a BackgroundWorker while the progress dialog is shown, then reports the
 * outcome and closes the dialog. WindowLoadedCommand starts the worker; DoWork first checks shared
 * memory for an existing login, and otherwise logs in in-process, by message to the other process,
 * or through LoginEventSender. RunWorkerCompleted turns the worker's object result into Result and
 * InnerException, shows a message when Result is false, disposes the worker and raises CloseWindow
 * through CloseCommand. IsLoggedIn marks the already-logged-in case, which ends with Result false
 * and a warning instead of an error.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SendMessage;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel
{
    /// <summary>
    /// ログイン処理中プログレスバーのビューモデル
    /// </summary>
    public class ProgressDialogViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティ変更通知用イベントハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Close Window flag
        /// </summary>
        private bool closeWindow;
        /// <summary>
        /// Close Window flag
        /// </summary>
        public bool CloseWindow
        {
            get
            {
                return closeWindow;
            }
            set
            {
                if (closeWindow != value)
                {
                    closeWindow = value;
                    OnPropertyChanged(nameof(CloseWindow));
                }
            }
        }

        /// <summary>
        /// プロセスバーを表示するか
        /// </summary>
        private bool isVisible;
        /// <summary>
        /// プロセスバーを表示するか
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    OnPropertyChanged(nameof(IsVisible));
                }
            }
        }

        /// <summary>
        /// ログイン結果
        /// </summary>
        public bool Result { get; private set; }

        /// <summary>
        /// Set when shared memory already shows a logged-in state; the login is then skipped and
        /// Result ends up false.
        /// </summary>
        public bool IsLoggedIn { get; private set; }

        /// <summary>
        /// Holds an exception caught during login or while reading the worker's result.
        /// </summary>
        public Exception InnerException { get; private set; }

        /// <summary>
        /// 親ハンドル
        /// </summary>
        public IntPtr Parent { get; set; }

        /// <summary>
        /// Close command
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// Load event
        /// </summary>
        public ICommand WindowLoadedCommand { get; set; }

        /// <summary>
        /// Backing field for bgWorker; access the worker through that property so the handlers get
        /// attached.
        /// </summary>
        BackgroundWorker bgWorkerImpl;
        private AuthCodeInfo authCodeInfo;
        private ICommunicationCenterProcessValidator validator;
        private IMessageManager msgBox;
        private IMessageSender msgSender;

        /// <summary>
        /// バックグラウンドワーカー
        /// </summary>
        private BackgroundWorker bgWorker
        {
            get
            {
                // Created on first use with both handlers attached, so each new worker is wired
                // the same way.
                if (bgWorkerImpl == null)
                {
                    bgWorkerImpl = new BackgroundWorker();
                    bgWorkerImpl.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                    bgWorkerImpl.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                }
                return bgWorkerImpl;
            }
            set
            {
                // Only null is acted on: it detaches the handlers, disposes the worker and clears
                // the field, so the next access builds a fresh one. Any other assigned value is
                // ignored.
                if (value == null)
                {
                    bgWorkerImpl.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                    bgWorkerImpl.DoWork -= new DoWorkEventHandler(bgWorker_DoWork);
                    bgWorkerImpl.Dispose();
                    bgWorkerImpl = null;
                }
            }
        }

        /// <summary>
        /// プログレスメッセージ
        /// </summary>
        private string progressMessage;
        /// <summary>
        /// プログレスメッセージ
        /// </summary>
        public string ProgressMessage
        {
            get
            {
                return progressMessage;
            }

            set
            {
                if (progressMessage != value)
                {
                    progressMessage = value;
                    OnPropertyChanged(nameof(ProgressMessage));
                }
            }
        }

        private IAppModel appModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressDialogViewModel(AuthCodeInfo authCodeInfo)
        {
            CloseCommand = new DelegateCommand(o => Close());
            WindowLoadedCommand = new DelegateCommand(o => Loaded());
            validator = new CommunicationCenterProcessValidator();
            appModel = AppModel.Singleton;
            msgBox = new MessageManager();
            msgSender = new MessageSender();
            ProgressMessage = Resources.ProgressMessage;
            this.authCodeInfo = authCodeInfo;
            IsLoggedIn = false;
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // DoWork runs on a thread-pool thread and reports only through e.Result and
                // IsLoggedIn; messages are shown later in RunWorkerCompleted.
                if (validator.IsCommunicationProcess)
                {
                    // In the communication process the shared memory is read through its singleton
                    // instance.
                    var uniIDAuthInfo = MMFManagerSigleton.Instance.Read<UniIDAuthInfo>();
                    if (uniIDAuthInfo.Status == StatusType.Loggedin)
                    {
                        IsLoggedIn = true;
                        // e.Result false with IsLoggedIn true signals the already-logged-in case
                        // to the completion handler.
                        e.Result = false;
                        return;
                    }

                    // 自プロセスのログイン通知処理を実行する。
                    e.Result = appModel.Login(this.authCodeInfo);
                }
                else
                {
                    // 連携ドライブ以外の場合、共有メモリへのアクセスが発生する
                    using (IMMFManager manager = new MMFManager(Resources.MMFName))
                    {
                        // If the shared memory cannot be opened, the logged-in check is skipped
                        // and the login goes ahead.
                        if (manager.Open() && (manager.Read<UniIDAuthInfo>()).Status == StatusType.Loggedin)
                        {
                            IsLoggedIn = true;
                            e.Result = false;
                            return;
                        }
                    }

                    // A successful send hands the login to the process named by CCProcessName and
                    // counts as success here; only when sending fails does LoginEventSender.Login
                    // decide the result.
                    if (msgSender.Send(new CrossProcessUserInfo { Info = this.authCodeInfo }, Resources.CCProcessName))
                    {
                        e.Result = true;
                    }
                    else
                    {
                        e.Result = LoginEventSender.Login(this.authCodeInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_DATA, "ログインエラー", ex);
                // The exception itself becomes the result, so RunWorkerCompleted can tell it apart
                // from a bool and keep it as InnerException.
                e.Result = ex;
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Example: true gives Result true; an exception gives Result false with
                // InnerException set; any other value, including null, gives Result false.
                if (e.Result is bool)
                {
                    Result = (bool)e.Result;
                }
                else if (e.Result is Exception)
                {
                    // 内部で例外が発生した時
                    Result = false;
                    InnerException = (Exception)e.Result;
                }
                else
                {
                    Result = false;
                }
            }
            catch (Exception ex)
            {
                // Reading e.Result rethrows when the worker ended with an unhandled error or was
                // cancelled; that case is treated as a failed login with the thrown exception
                // kept.
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_UI, "ログインエラー", ex);
                Result = false;
                InnerException = ex;
            }
            finally
            {
                // Runs on every path, so a failed login always shows a message before the dialog
                // closes.
                if (!Result)
                {
                    ShowErrorMessage();
                }

                bgWorker.Dispose();
                // Assigning null goes through the setter, which detaches the handlers and drops
                // the worker.
                bgWorker = null;
                // CloseCommand only sets CloseWindow; the dialog closes through whatever observes
                // that flag.
                CloseCommand.Execute(null);
            }
        }

        private void ShowErrorMessage()
        {
            // The already-logged-in case shows the MSG008 warning and skips the error-type lookup.
            if (IsLoggedIn)
            {
                msgBox.Show(Parent, MessageType.WarnOK, Resources.MSG008);
                return;
            }

            // UnKnown remains when the shared memory cannot be opened, leading to the generic
            // MSG001.
            UniIDAuthErrorType errorType = UniIDAuthErrorType.UnKnown;
            if (validator.IsCommunicationProcess)
            {
                errorType = MMFManagerSigleton.Instance.Read<UniIDAuthInfo>().ErrorType;
            }
            else
            {
                using (IMMFManager manager = new MMFManager(Resources.MMFName))
                {
                    if (manager.Open())
                    {
                        errorType = (manager.Read<UniIDAuthInfo>()).ErrorType;
                    }
                }
            }


            // ServerError is tested first, so it shows MSG001 even if InnerException is
            // MyPortalNotActivatedException; that exception gets MSG1006 only otherwise.
            if (errorType == UniIDAuthErrorType.ServerError)
            {
                msgBox.Show(Parent, MessageType.ErrorOK, Resources.MSG001);
            }
            else if (InnerException is MyPortalNotActivatedException)
            {
                msgBox.Show(Parent, MessageType.ErrorOK, Resources.MSG1006);
            }
            else
            {
                msgBox.Show(Parent, MessageType.ErrorOK, Resources.MSG001);
            }
        }

        /// <summary>
        /// ロード時処理
        /// </summary>
        private void Loaded()
        {
            // Starts the login when the window loads; the worker getter creates it if needed.
            bgWorker.RunWorkerAsync();
        }

        private void Close()
        {
            CloseWindow = true;
        }
    }
}
