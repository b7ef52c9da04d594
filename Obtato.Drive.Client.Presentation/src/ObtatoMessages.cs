/*
 * Centralizes the modal messages the client shows. Each ShowM method picks a resource text, fills
 * in arguments with string.Format and hands it to one severity helper (Stop, Warn, Info and their
 * yes/no variants). The helper runs a DialogService call through SyncToUIThread and returns the
 * MessageBoxResult. Hyperlink variants go through ShowHyperLinkMessageBoxView, which builds its
 * own dialog and view model instead of using DialogService. The shared Instance has no dispatcher
 * until Initialize is called; before that, calls from worker threads open their dialog on the
 * calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;
using Obtato.Drive.Client.Presentation.Properties;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// 共通メッセージ処理クラス
    /// </summary>
    public class ObtatoMessages
    {
        /// <summary>
        /// シングルトン
        /// </summary>
        private static ObtatoMessages _instance = null;

        /// <summary>
        /// UIスレッドDispacher
        /// </summary>
        private System.Windows.Threading.Dispatcher _dispatcher = null;

        /// <summary>
        /// ダイアログ制御
        /// </summary>
        private DialogService _dialogService;

        /// <summary>
        /// スペース 全角
        /// </summary>
        private const string SPEACE = "　";

        /// <summary>
        /// シングルトンなインスタンス
        /// </summary>
        public static ObtatoMessages Instance
        {
            get
            {
                // The first read creates the instance with no window, so its DialogService
                // receives null and _dispatcher stays null until Initialize runs.
                if (_instance == null)
                {
                    _instance = new ObtatoMessages();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Private so callers go through Instance or GetNewInstance. When a window is given, it is
        /// passed to the DialogService, and its dispatcher becomes the cross-thread target straight
        /// away.
        /// </summary>
        private ObtatoMessages(Window window = null)
        {
            _dialogService = new DialogService(window);
            if (window != null)
            {
                Initialize(window.Dispatcher);
            }
        }
        /// <summary>
        /// Returns a fresh instance bound to the given window and leaves the shared Instance
        /// untouched; each call builds a new object.
        /// </summary>
        public static ObtatoMessages GetNewInstance(Window window)
        {
            return new ObtatoMessages(window);
        }

        /// <summary>
        /// Sets or replaces the dispatcher that SyncToUIThread compares against the current thread.
        /// Passing null makes every dialog run on the calling thread again.
        /// </summary>
        public void Initialize(System.Windows.Threading.Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;

        }

        /// <summary>
        /// Runs a dialog function on the UI thread and returns its result. If a dispatcher is set
        /// and the caller is on another thread, Dispatcher.Invoke blocks the caller until the
        /// dialog closes. Otherwise the function runs inline, with drop disabled on the main window
        /// while it is open. The drop toggle happens only on the inline path. That path requires
        /// Application.Current.MainWindow to be an ObtatoDriveView, or the cast throws
        /// InvalidCastException before any dialog appears.
        /// </summary>
        private MessageBoxResult SyncToUIThread(Func<MessageBoxResult> func)
        {
            // Placeholder only: both paths assign the function's result before returning, and an
            // exception from the function propagates, so No is never what comes back.
            MessageBoxResult result = MessageBoxResult.No;
            //別スレッドならメインスレッドで起動してもらう
            if (this._dispatcher != null && this._dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                // UIスレッドで実行
                _dispatcher.Invoke(() =>
                {
                    // The closure writes into the outer local, which is how the value crosses from
                    // the UI thread back to the waiting caller.
                    result = func();
                });

            }
            else
            {
                // The finally re-enables drop even if the dialog throws, so a failed dialog does
                // not leave the main window refusing drops.
                try
                {
                    // ダイアログ表示中は、ドロップ無効
                    ((ObtatoDriveView)Application.Current.MainWindow).EnableDrop = false;
                    // 別スレッドではない場合、そのまま実行
                    result = func();
                }
                finally
                {
                    // ダイアログ表示が終了したらドロップ不可を解除
                    ((ObtatoDriveView)Application.Current.MainWindow).EnableDrop = true;
                }
            }
            return result;
        }

        /// <summary>
        /// The plain helpers from here to InfoYesNo share this shape. They differ only in which
        /// DialogService method runs and whether a default button is passed along.
        /// </summary>
        public MessageBoxResult Stop(string msg)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.Stop(msg);
            });
            return _return;
        }

        /// <summary>
        /// Each (text, Uri) tuple becomes a HyperLinkMessageItem on the calling thread before the
        /// dialog is shown. The Hand icon is the same MessageBoxImage value as Stop and Error. With
        /// no tuples the dialog gets an empty link list.
        /// </summary>
        public MessageBoxResult StopWithHyperLink(string msg, bool isSpace, params (string linkMessage, Uri linkUri)[] linkItems)
        {
            return ShowHyperLinkMessageBoxView(msg, linkItems.Select(x => new HyperLinkMessageItem(x.linkMessage, x.linkUri)).ToList(), MessageBoxImage.Hand, isSpace);
        }

        public MessageBoxResult StopYesNo(string msg, MessageBoxResult defaultButton)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.StopYesNo(msg, defaultButton);
            });
            return _return;
        }

        public MessageBoxResult Warn(string msg)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.Warn(msg);
            });
            return _return;
        }

        /// <summary>
        /// Single link with the Exclamation icon; isSpace is always true here, and isYesNo keeps
        /// its false default.
        /// </summary>
        public MessageBoxResult WarnWithHyperLink(string msg, string linkMsg, Uri linkUri)
        {
            return ShowHyperLinkMessageBoxView(msg, new List<HyperLinkMessageItem>() { new HyperLinkMessageItem(linkMsg, linkUri) }, MessageBoxImage.Exclamation, true);
        }

        /// <summary>
        /// Yes/no form of the single-link warning. The button captions default to the Japanese
        /// words for yes and no, and defaultButton and isSpace are forwarded to the view model
        /// unchanged.
        /// </summary>
        public MessageBoxResult WarnYesNoWithHyperLink(string msg, string linkMsg, Uri linkUri, MessageBoxResult defaultButton, string yesButtonText = "はい", string noButtonText = "いいえ", bool isSpace = true)
        {
            return ShowHyperLinkMessageBoxView(msg, new List<HyperLinkMessageItem>() { new HyperLinkMessageItem(linkMsg, linkUri) }, MessageBoxImage.Exclamation, isSpace, true, yesButtonText, noButtonText, defaultButton);
        }

        public MessageBoxResult WarnYesNo(string msg, MessageBoxResult defaultButton)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.WarnYesNo(msg, defaultButton);
            });
            return _return;
        }

        /// <summary>
        /// Three-button variant; in this class only ShowM400 uses it.
        /// </summary>
        public MessageBoxResult InfoYesNoCancel(string msg, MessageBoxResult defaultButton)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.InfoYesNoCancel(msg, defaultButton);
            });
            return _return;
        }

        public MessageBoxResult Info(string msg)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.Info(msg);
            });
            return _return;
        }

        public MessageBoxResult InfoYesNo(string msg, MessageBoxResult defaultButton)
        {
            var _return = this.SyncToUIThread(() =>
            {
                return this._dialogService.InfoYesNo(msg, defaultButton);
            });
            return _return;
        }

        /// <summary>
        /// ファイル名リスト設定
        /// </summary>
        /// <param name="FileNameList">ファイルパスリスト</param>
        private string SetFileNameList(List<string> FileNameList, bool IsInternal, bool IsMove = false)
        {
            // Builds the file list block for messages: at most five entries, one per line, each
            // prefixed with a full-width space. Example with seven paths: five lines are written,
            // then the sixth pass hits cnt == max_cnt, formats the overflow text with 7 - 5 = 2,
            // and stops. That text becomes the last line. With five or fewer paths no overflow
            // line is added, an empty list gives an empty string, and a null list throws in the
            // foreach.
            var _sb = new StringBuilder();

            // 余剰文言用
            string _overMessage = string.Empty;

            // リストの最大件数
            int max_cnt = 5;

            // 件数カウント用
            int cnt = 0;

            foreach (string _fileName in FileNameList)
            {
                if (cnt == max_cnt)
                {
                    // IsMove selects the M000_1 overflow text instead of M000; in this class only
                    // the M013 messages pass true.
                    _overMessage = string.Format(IsMove ? Obtato.Drive.Client.Presentation.Properties.Resource.M000_1 : Obtato.Drive.Client.Presentation.Properties.Resource.M000, FileNameList.Count - max_cnt);
                    break;
                }

                // Internal names are written exactly as given. Other entries are treated as paths
                // and cut to their last segment, so C:\work\a.txt becomes a.txt.
                if (IsInternal)
                {
                    _sb.AppendLine(SPEACE + _fileName);
                }
                else
                {
                    _sb.AppendLine(SPEACE + System.IO.Path.GetFileName(_fileName));
                }

                // Counted after appending, so when the limit check runs cnt equals the number of
                // lines already written.
                cnt++;
            }

            // 指定件数以下か？
            if (!(string.IsNullOrEmpty(_overMessage)))
            {
                // ダイアログ表示文言を追加
                _sb.AppendLine(_overMessage);
            }

            // AppendLine ends every entry with a newline, so a non-empty result ends with a line
            // break that is carried into the formatted message.
            return _sb.ToString();
        }
        /// <summary>
        /// Builds and shows the hyperlink dialog inside SyncToUIThread. view.Close is handed to the
        /// view model as its way to end the dialog. ShowDialog blocks until that happens, and the
        /// view model's Result is returned.
        /// </summary>
        private MessageBoxResult ShowHyperLinkMessageBoxView(string msg, IEnumerable<HyperLinkMessageItem> linkItems, MessageBoxImage messageBoxImage, bool isSpace = false,
            bool isYesNo = false, string yesButtonText = "はい", string noButtonText = "いいえ", MessageBoxResult defaultButton = MessageBoxResult.No)
        {
            return SyncToUIThread(() =>
            {
                var view = new HyperLinkMessageBoxView();
                var ownerWindow = this._dialogService.GetOwnerWindow();
                // The dialog is owned only by a window that exists and is loaded, and WPF throws
                // InvalidOperationException when Owner is set to a window that has never been
                // shown. Without an owner, the dialog gets its own taskbar button so the user can
                // still reach it.
                if (ownerWindow != null && ownerWindow.IsLoaded)
                {
                    view.Owner = ownerWindow;
                }
                else
                {
                    view.ShowInTaskbar = true;
                }
                var viewModel = new HyperLinkMessageBoxViewModel(msg, linkItems, messageBoxImage, view.Close, isSpace
                    , isYesNo, yesButtonText, noButtonText, defaultButton);
                // DataContext is assigned before ShowDialog so the bindings resolve when the
                // window first renders.
                view.DataContext = viewModel;
                view.ShowDialog();
                // Read only after ShowDialog returns, so it holds whatever the view model recorded
                // when it closed the window.
                return viewModel.Result;
            });
        }
        #region 表示メソッド

        /// <summary>
        /// M001 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM001()
        {
            // Display helpers from here on pick a resource text and a severity helper. The void
            // ones drop the MessageBoxResult, so their callers cannot tell how the dialog was
            // closed.
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M001);
        }

        /// <summary>
        /// M002 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM002()
        {
            // Both link URLs are parsed before the dialog opens. A resource value that is not an
            // absolute URI makes new Uri throw UriFormatException, and no dialog is shown.
            this.StopWithHyperLink(Resource.M002, true, (Resource.M002_LinkMessage01, new Uri(Resource.M002_LinkUrl01)), (Resource.M002_LinkMessage02, new Uri(Resource.M002_LinkUrl02)));
        }

        /// <summary>
        /// M003 情報提供メッセージを動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM003()
        {
            // Yes/no prompt whose default button is No; the caller receives the raw
            // MessageBoxResult.
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M003, MessageBoxResult.No);
        }

        /// <summary>
        /// M005_01 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM005_01(List<string> FileNameList)
        {
            // Paths are cut to file names (IsInternal false) and capped at five lines before being
            // placed into the M005_01 text.
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M005_01, this.SetFileNameList(FileNameList, false)));
        }

        /// <summary>
        /// M005_02 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM005_02(List<string> FileNameList)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M005_02, this.SetFileNameList(FileNameList, false));
            // The list is formatted first, then shown with a resource-defined link and isSpace
            // false, unlike ShowM002, which passes true.
            this.StopWithHyperLink(message, false, (Resource.M005_02_LinkMessage, new Uri(Resource.M005_02_LinkUrl)));
        }

        /// <summary>
        /// M005_03 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM005_03(List<string> FileNameList)
        {
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M005_03, this.SetFileNameList(FileNameList, false)));
        }

        /// <summary>
        /// M005_04 継続情報提供メッセージを動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_04()
        {
            // Default button is Yes here, while ShowM005_05 below uses No.
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M005_04, MessageBoxResult.Yes);
        }
        /// <summary>
        /// M005_05 処理中の情報提供メッセージを動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_05()
        {
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M005_05, MessageBoxResult.No);
        }
        /// <summary>
        /// M005_06を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_06()
        {
            // Unlike ShowM001, the Stop result is passed back to the caller.
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M005_06);
        }
        /// <summary>
        /// M005_07を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_07(string fileName)
        {
            // fileName is inserted as given; it does not go through SetFileNameList, so it is
            // neither shortened nor prefixed.
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M005_07, fileName));
        }
        /// <summary>
        /// M005_08を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_08()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M005_08);
        }
        /// <summary>
        /// M005_09を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_09()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M005_09);
        }
        /// <summary>
        /// M005_10を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_10()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M005_10);
        }
        /// <summary>
        /// M005_11を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_11()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M005_11);
        }
        /// <summary>
        /// M005_12を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_12()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M005_12);
        }
        /// <summary>
        /// M005_13を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM005_13()
        {
            // Information prompt defaulting to No, the same pattern as ShowM005_05.
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M005_13, MessageBoxResult.No);
        }

        /// <summary>
        /// M007_01 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM007_01()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M007_01);
        }

        /// <summary>
        /// M007_02 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM007_02(List<string> FileNameList)
        {
            // Same list treatment as ShowM005_01: file names only, at most five, then an overflow
            // line.
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M007_02, this.SetFileNameList(FileNameList, false)));
        }

        /// <summary>
        /// M007_03 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM007_03(List<string> FileNameList)
        {
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M007_03, this.SetFileNameList(FileNameList, false)));
        }

        /// <summary>
        /// M007_04 継続情報メッセージを動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM007_04()
        {
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M007_04, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M007_05 情報メッセージを動的に変更するメソッド
        /// </summary>
        /// <param name="exceptionMessage">例外メッセージ</param>
        public void ShowM007_05(string exceptionMessage)
        {
            // exceptionMessage is inserted as given; a null argument formats as an empty string.
            var _message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M007_05, exceptionMessage);

            this.Stop(_message);
        }

        /// <summary>
        /// M007_06 継続情報メッセージを動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM007_06()
        {
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M007_06, MessageBoxResult.No);
        }

        /// <summary>
        /// M007_08 情報提供メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM007_08(List<string> FileNameList)
        {
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M007_08, this.SetFileNameList(FileNameList, false)));
        }

        /// <summary>
        /// M009_01のメッセージ表示
        /// </summary>
        /// <param name="fileName">検索ワード</param>
        public MessageBoxResult ShowM009_01(string fileName)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_01, fileName);

            // Every M009 yes/no prompt in this class defaults to Yes, whether it uses Warn or
            // Info.
            return WarnYesNo(message, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_02のメッセージ表示
        /// </summary>
        /// <param name="fileName">検索ワード</param>
        public MessageBoxResult ShowM009_02(string fileName)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_02, fileName);

            return WarnYesNo(message, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_03のメッセージ表示
        /// </summary>
        /// <param name="fileName">検索ワード</param>
        public MessageBoxResult ShowM009_03(string fileName)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_03, fileName);

            return WarnYesNo(message, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_04のメッセージ表示
        /// </summary>
        public MessageBoxResult ShowM009_04()
        {
            return WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M009_04, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_05のメッセージ表示
        /// </summary>
        /// <param name="overStringsCount">ひらがあな・カタカナ・漢字入力をした事の件数</param>
        public MessageBoxResult ShowM009_05(int overStringsCount)
        {
            // overStringsCount is boxed and formatted with the current culture before insertion.
            return WarnYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_05, overStringsCount), MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_06のメッセージ表示
        /// </summary>
        public MessageBoxResult ShowM009_06()
        {
            return InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M009_06, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_07のメッセージ表示
        /// </summary>
        /// <param name="message">展開結果メッセージ</param>
        public void ShowM009_07(string message)
        {
            // Single-button warning; the result is dropped.
            this.Warn(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_07, message));
        }

        /// <summary>
        /// M009_08のメッセージ表示
        /// </summary>
        /// <param name="fileName">不正なファイル名</param>
        public MessageBoxResult ShowM009_08(string fileName)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_08, fileName);

            return WarnYesNo(message, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_09のメッセージ表示
        /// </summary>
        public MessageBoxResult ShowM009_09()
        {
            return WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M009_09, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M009_10のメッセージ表示
        /// </summary>
        /// <param name="fileName">不正なファイル名</param>
        public void ShowM009_10(string fileName)
        {
            this.Warn(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M009_10, fileName));
        }

        /// <summary>
        /// M011_01のメッセージ表示
        /// </summary>
        /// <param name="files">除外対象の名称（ファイルもしくはフォルダ）</param>
        public void ShowM011_01(List<string> files)
        {
            // IsInternal true keeps each name whole instead of cutting it to its last segment, so
            // any folder part the caller included stays in the list.
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M011_01, this.SetFileNameList(files, true));
            this.StopWithHyperLink(message, false, (Resource.M011_01_LinkMessage, new Uri(Resource.M011_01_LinkUrl)));
        }

        /// <summary>
        /// M011_02のメッセージ表示
        /// </summary>
        public void ShowM011_02(List<string> files)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M011_02, this.SetFileNameList(files, true));
            this.Stop(message);
        }

        /// <summary>
        /// M011_03のメッセージ表示
        /// </summary>
        public bool ShowM011_03()
        {
            // Collapses the dialog result to a bool: only Yes gives true, and No or any other
            // result gives false.
            if (InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M011_03, MessageBoxResult.Yes) == MessageBoxResult.Yes)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// M011_05のメッセージ表示
        /// </summary>
        public void ShowM011_05()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M011_05);
        }

        /// <summary>
        /// M013_01のメッセージ表示
        /// </summary>
        /// <param name="files">拡張子がないファイルのパス（ファイルもしくはフォルダ）</param>
        public void ShowM013_01(List<string> files)
        {
            // IsMove true selects the M000_1 overflow text when more than five names are listed.
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M013_01, this.SetFileNameList(files, true, true));
            this.StopWithHyperLink(message, false, (Resource.M013_01_LinkMessage, new Uri(Resource.M013_01_LinkUrl)));
        }

        /// <summary>
        /// M013_02のメッセージ表示
        /// </summary>
        public void ShowM013_02(string name)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M013_02, name);
            this.Stop(message);
        }

        /// <summary>
        /// M013_04のメッセージ表示
        /// </summary>
        public void ShowM013_04()
        {
            var message = Obtato.Drive.Client.Presentation.Properties.Resource.M013_04;
            this.Stop(message);
        }
        /// <summary>
        /// M013_03のメッセージ表示
        /// </summary>
        /// <param name="files">拡張子がないファイルのパス（ファイルもしくはフォルダ）</param>
        public void ShowM013_03(List<string> files)
        {
            // Same list handling as ShowM013_01, but without a link.
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M013_03, this.SetFileNameList(files, true, true));
            this.Stop(message);
        }
        /// <summary>
        /// M017 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM017(string message)
        {
            // The caller supplies the complete text; no resource or formatting is involved.
            this.Stop(message);
        }

        /// <summary>
        /// M017 情報メッセージを動的に変更するメソッド（ハイパーリンク有）
        /// </summary>
        public void ShowM017WithHyperLink(string message, string linkMessage, Uri linkUri)
        {
            // The caller supplies both the link text and the Uri, so no resource URL is parsed
            // here; isSpace is true.
            this.StopWithHyperLink(message, true, (linkMessage, linkUri));
        }

        /// <summary>
        /// M018 情報メッセージを動的に変更するメソッド（ハイパーリンク有）
        /// </summary>
        public void ShowM018()
        {
            // The resource URL is parsed before the dialog and throws UriFormatException if it is
            // not absolute.
            this.StopWithHyperLink(Resource.M018, true, (Resource.M018_LinkMessage, new Uri(Resource.M018_LinkUrl)));
        }

        /// <summary>
        /// M019_01を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM019_01()
        {
            // string.Format with no arguments still parses the text. Doubled braces collapse to
            // one, and any placeholder throws FormatException, so the resource must contain no
            // placeholders. ShowM903 and ShowM1603 follow the same rule.
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M019_01);
            return WarnYesNo(message, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M019_02を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM019_02()
        {
            // Both M019 warnings default to Yes, unlike most other warning prompts here.
            return WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M019_02, MessageBoxResult.Yes);
        }

        /// <summary>
        /// M020 メッセージ表示
        /// </summary>
        public void ShowM020()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M020);
        }

        /// <summary>
        /// M021 メッセージ表示
        /// </summary>
        public void ShowM021()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M021);
        }

        /// <summary>
        /// M021_01 メッセージ表示
        /// </summary>
        public void ShowM021_01()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M021_01);
        }

        /// <summary>
        /// M027を動的に変更するメソッド
        /// </summary>

        public MessageBoxResult ShowM027()
        {
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M027, MessageBoxResult.No);
        }

        /// <summary>
        /// M1200 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM1200()
        {
            this.Info(Obtato.Drive.Client.Presentation.Properties.Resource.M1200);
        }
        /// <summary>
        /// M121 情報メッセージを動的に変更するメソッド
        /// </summary>
        public void ShowM121(string loginMessage)
        {
            this.Info(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M121, loginMessage));
        }
        /// <summary>
        /// M103を動的に変更するメソッド
        /// </summary>
        public void ShowM103()
        {
            this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M103);
        }

        /// <summary>
        /// M104を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM104()
        {
            return this.InfoYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M104, MessageBoxResult.No);
        }

        /// <summary>
        /// M310を動的に変更するメソッド
        /// </summary>
        public void ShowM310()
        {
            this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M310);
        }

        /// <summary>
        /// M311を動的に変更するメソッド
        /// </summary>
        public void ShowM311()
        {
            this.Info(Obtato.Drive.Client.Presentation.Properties.Resource.M311);
        }

        /// <summary>
        /// M320を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM320()
        {
            // The yes/no warnings outside M009 and M019 all default to No.
            return this.WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M320, MessageBoxResult.No);
        }

        /// <summary>
        /// M330を動的に変更するメソッド
        /// </summary>
        public void ShowM330()
        {
            this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M330);
        }

        /// <summary>
        /// M331を動的に変更するメソッド
        /// </summary>
        public void ShowM331()
        {
            this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M331);
        }
        /// <summary>
        /// M343を動的に変更するメソッド
        /// </summary>
        public void ShowM343()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M343);
        }
        /// <summary>
        /// M350を動的に変更するメソッド
        /// </summary>
        public void ShowM350(string obtatoId, string folderName)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M350, obtatoId, folderName);
            this.Info(message);
        }

        public MessageBoxResult ShowM400()
        {
            // The only three-button prompt among the display helpers. Cancel is the default, so
            // callers have to handle Yes, No and Cancel.
            return this.InfoYesNoCancel(Obtato.Drive.Client.Presentation.Properties.Resource.M400, MessageBoxResult.Cancel);
        }

        public MessageBoxResult ShowM401(string toFolder, List<FileInfoBaseModel> fromList)
        {
            // The count is turned into a string before formatting, so three items give "3"; it and
            // toFolder fill the resource arguments in that order. fromList must not be null, since
            // Count is read directly.
            return this.InfoYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M401, fromList.Count.ToString(), toFolder), MessageBoxResult.Yes);
        }
        public MessageBoxResult ShowM402(string toFolder, List<FileInfoBaseModel> fromList)
        {
            // Same arguments and default as ShowM401, with the M402 text.
            return this.InfoYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M402, fromList.Count.ToString(), toFolder), MessageBoxResult.Yes);
        }

        /// <summary>
        /// M420を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM420()
        {
            return this.WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M420, MessageBoxResult.No);
        }
        /// <summary>
        /// M430を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM430(string fileName)
        {
            var message = string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M430, fileName);

            // The Stop result is returned even though the helper shows a single-button dialog.
            return this.Stop(message);
        }

        /// <summary>
        /// M600を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM600(string filename)
        {
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M600, filename));
        }
        /// <summary>
        /// M601を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM601(string filename)
        {
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M601, filename));
        }

        /// <summary>
        /// M602を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM602(string filename)
        {
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M602, filename));
        }

        /// <summary>
        /// M603を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM603()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M603);
        }

        /// <summary>
        /// M604を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM604(string filename)
        {
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M604, filename));
        }

        /// <summary>
        /// M605を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM605(string filename)
        {
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M605, filename));
        }

        /// <summary>
        /// M606を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM606(string filename)
        {
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M606, filename));
        }

        /// <summary>
        /// M609を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM609(string applicationName)
        {
            // applicationName is inserted as given.
            return this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M609, applicationName));
        }

        /// <summary>
        /// M620を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM620()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M620);
        }

        /// <summary>
        /// M830を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM830()
        {
            return this.WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M830, MessageBoxResult.No);
        }

        /// <summary>
        /// M840を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM840()
        {
            return this.WarnYesNo(Obtato.Drive.Client.Presentation.Properties.Resource.M840, MessageBoxResult.No);
        }

        /// <summary>
        /// M840_01を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM840_01(string filename)
        {
            // Returns the Warn result, unlike the void Warn helpers such as ShowM1002.
            return this.Warn(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M840_01, filename));
        }

        /// <summary>
        /// M841を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM841()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M841);
        }

        /// <summary>
        /// M730を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM730(string filename)
        {
            return this.WarnYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M730, filename), MessageBoxResult.No);
        }

        /// <summary>
        /// M731を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM731(int fileCount)
        {
            // fileCount is boxed and formatted with the current culture.
            return this.WarnYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M731, fileCount), MessageBoxResult.No);
        }

        /// <summary>
        /// M900のメッセージ表示
        /// </summary>
        public void ShowM900()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M900);
        }
        /// <summary>
        /// M901のメッセージ表示
        /// </summary>
        public void ShowM901(string target)
        {
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M901, target));
        }
        /// <summary>
        /// M902のメッセージ表示
        /// </summary>
        public void ShowM902(string message)
        {
            // message is wrapped in the M902 text rather than shown alone, as ShowM017 does.
            this.Stop(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M902, message));
        }
        /// <summary>
        /// M903のメッセージ表示
        /// </summary>
        public MessageBoxResult ShowM903()
        {
            // Format call without arguments; the no-placeholder rule described for ShowM019_01
            // applies.
            return this.WarnYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M903), MessageBoxResult.No);
        }

        /// <summary>
        /// M1000を動的に変更するメソッド
        /// </summary>
        public void ShowM1000()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M1000);
        }
        /// <summary>
        /// M1001を動的に変更するメソッド
        /// </summary>
        public void ShowM1001()
        {
            this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M1001);
        }
        /// <summary>
        /// M1002を動的に変更するメソッド
        /// </summary>
        public void ShowM1002()
        {
            this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M1002);
        }

        /// <summary>
        /// M1400を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1400()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M1400);
        }
        /// <summary>
        /// M1401を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1401()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M1401);
        }
        /// <summary>
        /// memberCnt is formatted with the current culture into an information dialog whose result
        /// is returned.
        /// </summary>
        public MessageBoxResult ShowM1504_01(int memberCnt)
        {
            return this.Info(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M1504_01, memberCnt));
        }

        /// <summary>
        /// M1504_02を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1504_02()
        {
            return this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M1504_02);
        }

        /// <summary>
        /// M1600を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1600(int value)
        {
            return this.Info(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M1600, value));
        }

        /// <summary>
        /// M1601を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1601()
        {
            return this.Warn(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M1601));
        }

        /// <summary>
        /// M1602を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1602(long value)
        {
            // Takes a long, so values beyond the int range are inserted as they are.
            return this.Warn(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M1602, value));
        }
        /// <summary>
        /// M1603を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1603()
        {
            // Format call without arguments; the resource must contain no placeholders.
            return this.WarnYesNo(string.Format(Obtato.Drive.Client.Presentation.Properties.Resource.M1603), MessageBoxResult.No);
        }
        /// <summary>
        /// M1702_02を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1702_02()
        {
            return this.Info(Obtato.Drive.Client.Presentation.Properties.Resource.M1702_02);
        }
        /// <summary>
        /// M1702_03を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1702_03()
        {
            return this.Warn(Obtato.Drive.Client.Presentation.Properties.Resource.M1702_03);
        }
        /// <summary>
        /// M1702_04を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1702_04()
        {
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M1702_04);
        }

        /// <summary>
        /// M1702_05を動的に変更するメソッド
        /// </summary>
        public MessageBoxResult ShowM1702_05()
        {
            // Like ShowM1702_04, this returns the Stop result to the caller.
            return this.Stop(Obtato.Drive.Client.Presentation.Properties.Resource.M1702_05);
        }

        #endregion
    }
}
