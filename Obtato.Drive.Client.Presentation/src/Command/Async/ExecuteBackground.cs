/*
 * Runs a command through Background, optionally behind a modal progress dialog. On completion it
 * closes that dialog, calls the caller's end handler, rethrows unexpected errors and puts keyboard
 * focus back where it was. Execute captures the dialog and the prior focus in the completion
 * closure, starts the work, and then shows the dialog. CreateProgressView builds that dialog and
 * wires its cancel command to the same command object. Progress can only be switched on through
 * the BackgroundWork constructor, and that is what lets the cancel command cast the command to
 * BackgroundWork.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command.Async
{
    /// <summary>
    /// 非同期処理を実行するコマンド
    /// </summary>
    public class ExecuteBackground : CommandBase
    {
        // 進捗ダイアログ表示有無
        private bool _showProgress;

        // 実行するコマンド
        private ICommand _command;

        // 処理終了イベント
        private EventHandler<BackgroundResultEventArgs> _endEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">非同期処理</param>
        /// <param name="endEvent">終了イベント</param>
        public ExecuteBackground(
            ICommand command,
            EventHandler<BackgroundResultEventArgs> endEvent)
        {
            // Progress stays off for an arbitrary ICommand, so CreateProgressView and its cast to
            // BackgroundWork are never reached for commands built by this constructor.
            this._command = command;
            this._showProgress = false;
            this._endEvent = endEvent;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">非同期処理</param>
        /// <param name="endEvent">終了イベント</param>
        /// <param name="showProgress">進捗ダイアログ表示有無</param>
        public ExecuteBackground(
            BackgroundWork command,
            EventHandler<BackgroundResultEventArgs> endEvent,
            bool showProgress)
        {
            this._command = command;
            this._showProgress = showProgress;
            this._endEvent = endEvent;
        }

        public override void Execute(object parameter)
        {
            // 処理を走らせる前のフォーカスを保持
            IInputElement previousFocus = Keyboard.FocusedElement;

            // 進捗ダイアログ作成
            ProgressView progress = null;
            // When false, progress stays null, no ProgressUpdate is handed to Background, and
            // nothing blocks at the end of Execute.
            if (this._showProgress)
            {
                progress = this.CreateProgressView();
            }

            // バックグラウンド処理を作成
            Background back = new Background(
                this._command,
                null,
                null,
                ((progress != null) ? new ProgressUpdate(progress) : null),
                null);

            // バックグラウンド処理の終了通知
            back.End += delegate (object sender, BackgroundResultEventArgs e)
            {
                // The outer finally restores focus even when closing the dialog fails, the end
                // handler throws, or an unexpected error is rethrown below.
                try
                {
                    // The inner finally makes the caller's end handler run even if Close throws.
                    try
                    {
                        // 進捗ダイアログを閉じる
                        if (progress != null)
                        {
                            progress.Close();
                        }
                    }
                    finally
                    {
                        // 終了イベントを実行
                        if (this._endEvent != null)
                        {
                            // The handler runs before any rethrow, so it sees e.Error in every
                            // outcome, including business errors and cancellations that are not
                            // rethrown afterwards.
                            this._endEvent(sender, e);
                        }

                        // 想定外エラーの時は例外を投げる
                        if ((e.Error != null)
                                && !(e.Error is BussinessExceptionBase)
                                && !(e.Error is BackgroundCancelledException))
                        {
                            // メッセージ表示後でここが実行されるため、ここではメッセージ表示しない
                            // 必要な場合は各コマンドで個別に処理する
                            throw e.Error;
                        }
                    }
                }
                finally
                {
                    // 処理前のフォーカスを戻す
                    try
                    {
                        // Errors while refocusing are swallowed so they cannot replace an
                        // exception already propagating out of the try block.
                        if (previousFocus != null)
                        {
                            Keyboard.Focus(previousFocus);
                        }
                    }
                    catch
                    {
                    }
                }
            };

            // バックグラウンド処理を実行
            back.Execute(null);

            // 中断可能にするために、画面フォーカスを戻す前にダイアログを表示
            if (progress != null)
            {
                // ShowDialog blocks here until the dialog is closed, for example by the End
                // handler above, so the work has to be started before this call.
                progress.ShowDialog();
            }
        }

        /// <summary>
        /// 進捗ダイアログを生成
        /// </summary>
        private ProgressView CreateProgressView()
        {
            ProgressView view = new ProgressView();
            // The owner is the one window reporting IsActive; SingleOrDefault yields null when no
            // window is active.
            view.Owner = System.Windows.Application.Current.Windows.OfType<Window>().Where(w => w.IsActive).SingleOrDefault();
            // The main window is used as a fallback only when it is a different window that is
            // visible, because WPF rejects an owner that is the window itself or has not been
            // shown.
            if (view.Owner == null && Application.Current.MainWindow != view && Application.Current.MainWindow.IsVisible)
            {
                // 親が取得できないときはメインウィンドウ
                // ただし、自分自身はセットしない
                view.Owner = Application.Current.MainWindow;
            }

            ProgressViewModel viewModel = new ProgressViewModel();
            // The cancel command gets both the dialog and the running command; the cast holds
            // because only the BackgroundWork constructor can enable progress.
            viewModel.CancelCommand = new ProgressCancel(
                    view,
                    (BackgroundWork)this._command);

            view.DataContext = viewModel;

            return view;
        }

    }
}
