/*
 * Drives the common dialog from background work. The constructor builds the view model and the
 * window and sets the caption; Show then blocks its thread in a modal loop, with the window owned
 * by an invisible helper window tied to a caller's handle. Worker threads call WaitDialogCreate to
 * learn that the window is up, then use the setters, each of which marshals onto the window's
 * thread through its dispatcher. CancelCheck, also exposed as DelegateCancelCheck for the mutex
 * wait loops, closes the window and throws when the user has chosen Cancel. After Show returns,
 * the window reference is cleared, so later setter calls do nothing.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI
{
    public class DTYDCommonDialogManager
    {
        #region Propaty
        /// <summary>
        /// 共通ウィンドウ
        /// </summary>
        private DTYDCommonDialog dialog;

        /// <summary>
        /// 共通ウィンドウViewModel
        /// </summary>
        private DTYDCommonDialogViewModel viewModel;

        /// <summary>
        /// ダイアログのキャプション名
        /// </summary>
        private const string CAPTION = "クラウド保管庫";

        /// <summary>
        /// 画像ファイルのストリーム
        /// </summary>
        private System.Windows.Resources.StreamResourceInfo sri;

        /// <summary>
        /// キャンセル用のデリゲート
        /// </summary>
        public DelegateCancelCheck DelegateCancelCheck { get; private set; }
        #endregion

        #region Function
        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DTYDCommonDialogManager()
        {
            // The view model is initialized before the window exists, so it can be assigned as
            // DataContext before the window's Loaded handler reads it.
            this.viewModel = new DTYDCommonDialogViewModel();
            viewModel.Initialize();
            this.dialog = new DTYDCommonDialog();
            this.dialog.DataContext = this.viewModel;
            // This runs after the window is created because Invoke skips its action while the
            // window reference is null.
            this.SetCaption(CAPTION);
            // The GIF resource is opened once and kept; ShowProgress rewinds this same stream each
            // time it is used.
            this.sri = Application.GetResourceStream(new Uri(@"/Obtato.CommonApp.CCProxy.Communication;component/DTYD/Resources/main-page-loading.gif", UriKind.Relative));

            // Wraps CancelCheck so long waits, such as the retry loop in
            // YDMutualExclusion.BeginTry, can poll for a user cancel between attempts.
            this.DelegateCancelCheck = new DelegateCancelCheck(this.CancelCheck);
        }

        /// <summary>
        /// ウィンドウハンドルを取得する
        /// </summary>
        /// <returns></returns>
        public IntPtr GetDialogHandle()
        {
            // Stays IntPtr.Zero until the window's Loaded handler stores the native handle.
            return this.viewModel.Parent;
        }

        /// <summary>
        /// ダイアログを表示する
        /// </summary>
        /// <param name="handle"></param>
        public void Show(IntPtr handle)
        {
            //ダミーウィンドウを取得
            using (DummyWindowManager dummy = new DummyWindowManager(handle))
            {
                // The hidden helper window becomes the owner, which attaches the dialog to the
                // caller's handle, or directly to that handle when the helper could not be built.
                WindowInteropHelper hlp = new WindowInteropHelper(this.dialog);
                //ダミーウィンドウを指定する
                hlp.Owner = dummy.Handle;

                // Blocks until CloseDialog or the user closes the window; leaving the using block
                // then closes the helper window.
                this.dialog.ShowDialog();

                //明示的に解放
                this.dialog.DataContext = null;
                // From here on Invoke ignores every request and there is no window left to show,
                // so each manager instance supports one Show call.
                this.dialog = null;
            }
        }

        /// <summary>
        /// 処理を呼び出す
        /// </summary>
        /// <param name="act"></param>
        private void Invoke(Action act)
        {
            // A null window means Show has already returned, and the action is then dropped
            // instead of raising.
            if (this.dialog != null)
            {
                this.dialog.Invoke(act);
            }
        }

        /// <summary>
        /// ウィンドウハンドル取得待ち
        /// </summary>
        /// <returns>ウィンドウハンドル</returns>
        public IntPtr WaitDialogCreate()
        {
            // Polls every 100 ms with no time limit. It returns only after the Loaded handler has
            // stored a non-zero handle, so the window must be shown on another thread.
            IntPtr handle = IntPtr.Zero;
            do
            {
                System.Threading.Thread.Sleep(100);
                handle = this.GetDialogHandle();
            }
            while (handle == IntPtr.Zero);

            return handle;
        }

        #region UIパーツ * 処理
        /// <summary>
        /// HelpUrlを設定
        /// </summary>
        /// <param name="url"></param>
        public void SetHelpLinkUrl(string url)
        {
            // Like the other setters, this writes the view model on the window's thread so the
            // bound controls update there.
            this.Invoke(() =>
            {
                this.viewModel.HelpLinkUrl = url;
            });
        }

        /// <summary>
        /// Helpリンク表示非表示設定
        /// </summary>
        /// <param name="isNeed">表示必要か</param>
        public void SetIsHelpUrlVisible(bool isNeed)
        {
            this.Invoke(() =>
            {
                this.viewModel.IsHelpLinkVisibility = isNeed;
            });
        }

        /// <summary>
        /// キャンセル判定
        /// </summary>
        public void CancelCheck()
        {
            // The dialog is closed first, then SeldeNoException(-1) unwinds the caller's work.
            if (viewModel.ButtonResult == ButtonResult.Cancel)
            {
                // CloseDialog waits on the window's thread until Close has run. The exception then
                // propagates to whoever called the check, for example out of the mutex retry loop.
                this.CloseDialog();
                throw new SeldeNoException(-1);
            }
        }
        #endregion

        /// <summary>
        /// ボタンタイプ設定OKのみ
        /// </summary>
        public void ButtonType_Ok()
        {
            // ボタンを閉じるのみに変更
            this.SetButtnType(ButtonType.Ok);
        }

        /// <summary>
        /// ボタンタイプ設定キャンセルのみ
        /// </summary>
        public void ButtonType_Cancel()
        {
            // ボタンをキャンセルのみに変更
            this.SetButtnType(ButtonType.Cancel);
        }

        /// <summary>
        /// ボタンタイプ設定OKキャンセル両方
        /// </summary>
        public void ButtonType_OkCancel()
        {
            // ボタンをOKとキャンセルの両方に変更
            this.SetButtnType(ButtonType.OkCancel);
        }

        /// <summary>
        /// ダイアログ有効化
        /// </summary>
        public void EnableDialog()
        {
            this.Invoke(() =>
            {
                this.viewModel.DialogEnabled = true;
            });
        }

        /// <summary>
        /// ダイアログ無効化
        /// </summary>
        public void DisableDialog()
        {
            this.Invoke(() =>
            {
                this.viewModel.DialogEnabled = false;
            });
        }

        /// <summary>
        /// ボタン有効化
        /// </summary>
        public void EnableButton()
        {
            this.Invoke(() =>
            {
                this.viewModel.ButtonEnabled = true;
            });
        }

        /// <summary>
        /// ボタン無効化
        /// </summary>
        public void DisableButton()
        {
            this.Invoke(() =>
            {
                this.viewModel.ButtonEnabled = false;
            });
        }

        /// <summary>
        /// キャプションを設定
        /// </summary>
        /// <param name="caption">キャプション</param>
        public void SetCaption(string caption)
        {
            this.Invoke(() =>
            {
                this.viewModel.Caption = caption;
            });
        }

        /// <summary>
        /// メッセージを設定
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void SetMessage(string message)
        {
            this.Invoke(() =>
            {
                this.viewModel.Message = message;
                // Black restores the normal colour after an earlier error message turned the text
                // red.
                this.dialog.Message.Foreground = Brushes.Black;
                // Switching Topmost on and straight off raises the window above others without
                // leaving it permanently on top.
                this.dialog.Topmost = true;
                this.dialog.Topmost = false;
            });
        }

        /// <summary>
        /// エラーメッセージを設定
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public void SetErrorMessage(string message)
        {
            // Puts the dialog into a state the user can dismiss: enabled, button enabled, OK only,
            // animation stopped. Each step is its own dispatcher call, made before the message
            // itself is set.
            this.EnableDialog();
            this.EnableButton();
            this.ButtonType_Ok();
            this.HideProgress();

            this.Invoke(() =>
            {
                this.viewModel.Message = message;
                this.dialog.Message.Foreground = Brushes.Red;
                this.dialog.Topmost = true;
                this.dialog.Topmost = false;
            });
        }

        /// <summary>
        /// プログレスバー表示
        /// </summary>
        public void ShowProgress()
        {
            this.Invoke(() =>
            {
                //プログレスバーを画像で再現
                this.sri.Stream.Position = 0;
                this.dialog.ProgressChild.Image = System.Drawing.Image.FromStream(this.sri.Stream);
            });
        }
        /// <summary>
        /// プログレスバー無効化
        /// </summary>
        public void HideProgress()
        {
            this.Invoke(() =>
            {
                //プログレスバー無効化
                this.dialog.ProgressChild.Image = null;
            });
        }

        /// <summary>
        /// OK,Cancelボタンの表示設定
        /// </summary>
        /// <param name="type"></param>
        public void SetButtnType(ButtonType type)
        {
            this.Invoke(() =>
            {
                // Ok, Cancel or OkCancel selects which buttons the bound view shows.
                this.viewModel.ButtonType = type;
            });
        }
        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        public void CloseDialog()
        {
            this.Invoke(() =>
            {
                // Brings the window to the front and activates it before closing; the close is
                // what ends ShowDialog inside Show.
                this.dialog.Topmost = true;
                this.dialog.Topmost = false;
                this.dialog.Activate();
                this.dialog.Close();
            });
        } 
        #endregion
        #endregion
    }
}
