/*
 * Shows message boxes through a DialogService, always runs the dialog on the application's UI
 * thread, and returns the user's choice. The generic methods choose the dialog kind and its
 * buttons. Most ShowMSG methods format a resource text with their argument and show it as a
 * warning or information dialog with Yes as the default button; the void ones show a plain warning
 * and drop the result. Instance gives one shared object whose DialogService has no window, while
 * GetNewInstance builds a separate object tied to a given window.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public class ObtatoMessages
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static ObtatoMessages _instance;

        /// <summary>
        ///Dispatcher
        /// </summary>
        private Dispatcher _dispatcher;

        /// <summary>
        /// ダイアログサービス
        /// </summary>
        private DialogService _dialogService;

        /// <summary>
        /// 全角スペース
        /// </summary>
        private const string SPEACE = "\u3000";

        /// <summary>
        /// インスタンスプロパティ
        /// </summary>
        public static ObtatoMessages Instance
        {
            get
            {
                // The shared instance is built on first access with a null window, so its dialogs
                // get no owner window.
                if (_instance == null)
                {
                    ObtatoMessages._instance = new ObtatoMessages(null);
                }

                return ObtatoMessages._instance;
            }
        }        

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ObtatoMessages(Window window = null)
        {
            // The DialogService receives the window, which may be null, before the dispatcher is
            // recorded.
            this._dialogService = new DialogService(window);

            if (window != null)
            {
               // A dispatcher is stored only when a window is given; otherwise _dispatcher stays
               // null until Initialize is called.
               Initialize(window.Dispatcher);
            }
          
        }

        public static ObtatoMessages GetNewInstance(Window window)
        {
            // Every call returns a new object and leaves the shared Instance unchanged.
            return new ObtatoMessages(window);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(Dispatcher dispatcher)
        {
            this._dispatcher = dispatcher;
        }

        /// <summary>
        /// UIスレッドで同期実行する
        /// </summary>
        private MessageBoxResult SyncToUIThread(Func<MessageBoxResult> func)
        {
            // Dispatcher.Invoke either runs the delegate to completion or rethrows its exception,
            // so the value returned is func's; the initial No only satisfies definite assignment.
            MessageBoxResult tempResult = MessageBoxResult.No;
            // On the UI thread Invoke runs the delegate at once; from another thread it blocks
            // until the UI thread has run it.
            Application.Current.Dispatcher.Invoke(new Action(() => {tempResult = func();}));
            return tempResult;
        }

        #region 共通メッセージ

        /// <summary>
        /// MessageBoxで「エラー」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        public MessageBoxResult Stop(string msg)
        {
            // Each method below wraps one DialogService call in SyncToUIThread, so it can be
            // called from any thread and returns only after the dialog closes.
            return SyncToUIThread(() => this._dialogService.Stop(msg));
        }

        /// <summary>
        /// MessageBoxで「エラー」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="defaultButton">デフォルトのボタン</param>
        public MessageBoxResult StopYesNo(string msg, MessageBoxResult defaultButton)
        {
            // defaultButton is passed on to the dialog service unchanged.
            return SyncToUIThread(() => this._dialogService.StopYesNo(msg, defaultButton));
        }

        /// <summary>
        /// MessageBoxで「警告」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        public MessageBoxResult Warn(string msg)
        {
            return SyncToUIThread(() => this._dialogService.Warn(msg));
        }

        /// <summary>
        /// MessageBoxで「警告」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="defaultButton">デフォルトのボタン</param>
        public MessageBoxResult WarnYesNo(string msg, MessageBoxResult defaultButton)
        {
            return SyncToUIThread(() => this._dialogService.WarnYesNo(msg, defaultButton));
        }

        /// <summary>
        /// MessageBoxで「ご案内」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="defaultButton">デフォルトのボタン</param>
        public MessageBoxResult InfoYesNoCancel(string msg, MessageBoxResult defaultButton)
        {
            return SyncToUIThread(() => this._dialogService.InfoYesNoCancel(msg, defaultButton));
        }

        /// <summary>
        /// MessageBoxで「ご案内」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        public MessageBoxResult Info(string msg)
        {
            return SyncToUIThread(() => this._dialogService.Info(msg));
        }

        /// <summary>
        /// MessageBoxで「ご案内」を表示する
        /// </summary>
        /// <param name="msg">表示メッセージ</param>
        /// <param name="defaultButton">デフォルトのボタン</param>
        public MessageBoxResult InfoYesNo(string msg, MessageBoxResult defaultButton)
        {
            return SyncToUIThread(() => this._dialogService.InfoYesNo(msg, defaultButton));
        }

        #endregion 共通メッセージ

        #region 取込メッセージ

        /// <summary>
        /// [MSG1009]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1009(string fileName)
        {
            // string.Format puts fileName wherever the resource text holds {0}; a placeholder
            // index above 0 in the text would throw FormatException.
            string showMessage = string.Format(Resources.MSG1009, fileName);
            // Yes is the default button, and the user's choice is returned for the caller to
            // branch on.
            return WarnYesNo(showMessage, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1010]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1010(string fileName)
        {
            string showMessage = string.Format(Resources.MSG1010, fileName);
            return WarnYesNo(showMessage, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1011]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1011(string fileName)
        {
            string showMessage = string.Format(Resources.MSG1011, fileName);
            return WarnYesNo(showMessage, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1012]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1012()
        {
            return WarnYesNo(Resources.MSG1012, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1013]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1013(int overStringsCount)
        {
            // overStringsCount fills the {0} placeholder of the resource text.
            return WarnYesNo(string.Format(Resources.MSG1013, overStringsCount), MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1014]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1014()
        {
            // This shows an information dialog rather than a warning, still with Yes as the
            // default.
            return InfoYesNo(Resources.MSG1014, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1015]メッセージ表示
        /// </summary>
        public void ShowMSG1015(string message)
        {
            // The dialog result is discarded; the method returns only after the dialog closes.
            Warn(string.Format(Resources.MSG1015, message));
        }

        /// <summary>
        /// [MSG1016]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1016(string fileName)
        {
            string showMessage = string.Format(Resources.MSG1016, fileName);
            return WarnYesNo(showMessage, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1017]メッセージ表示
        /// </summary>
        public MessageBoxResult ShowMSG1017()
        {
            return WarnYesNo(Resources.MSG1017, MessageBoxResult.Yes);
        }

        /// <summary>
        /// [MSG1018]メッセージ表示
        /// </summary>
        public void ShowMSG1018(string message)
        {
            // Uses the same pattern as ShowMSG1015: a warning whose result is dropped.
            Warn(string.Format(Resources.MSG1018, message));
        }

        /// <summary>
        /// [MSG1019]メッセージ表示
        /// </summary>
        public void ShowMSG1019(string fileName)
        {
            Warn(string.Format(Resources.MSG1019, fileName));
        }

        #endregion 取込メッセージ

    }

}
