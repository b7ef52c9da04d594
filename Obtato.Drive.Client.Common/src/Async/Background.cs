using System;
using System.Threading;
using System.Windows.Input;

namespace Obtato.Drive.Client.Common.Async
{
    /// <summary>
    /// コマンドを別スレッドで実行し、進捗と終了を呼び出し元のスレッド(画面スレッド)に通知する。
    /// </summary>
    public class Background : CommandBase
    {
        private readonly ICommand _command;
        private readonly object _parameter;
        private readonly ICommand _beforeCommand;
        private readonly ICommand _progressCommand;
        private readonly ICommand _afterCommand;

        /// <summary>処理の終了(呼び出し元のスレッドで通知する)</summary>
        public event EventHandler<BackgroundResultEventArgs> End;

        /// <param name="command">別スレッドで実行するコマンド</param>
        /// <param name="parameter">コマンドに渡す引数</param>
        /// <param name="beforeCommand">開始前に呼び出し元のスレッドで実行するコマンド</param>
        /// <param name="progressCommand">進捗(BackgroundWorkの通知内容)を受け取るコマンド</param>
        /// <param name="afterCommand">終了後に呼び出し元のスレッドで実行するコマンド(引数は終了通知)</param>
        public Background(ICommand command, object parameter, ICommand beforeCommand, ICommand progressCommand, ICommand afterCommand)
        {
            _command = command;
            _parameter = parameter;
            _beforeCommand = beforeCommand;
            _progressCommand = progressCommand;
            _afterCommand = afterCommand;
        }

        /// <summary>
        /// 処理を開始する(終了を待たない)
        /// </summary>
        public override void Execute(object parameter)
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            _beforeCommand?.Execute(_parameter);

            var work = _command as BackgroundWork;
            EventHandler<NotifyProgressEventArgs> onProgress = (sender, e) =>
            {
                if (_progressCommand != null)
                {
                    context.Post(_ => _progressCommand.Execute(e.State), null);
                }
            };
            if (work != null)
            {
                work.NotifyProgress += onProgress;
            }

            var thread = new Thread(() =>
            {
                Exception error = null;
                try
                {
                    _command.Execute(_parameter);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    if (work != null)
                    {
                        work.NotifyProgress -= onProgress;
                    }
                }
                var result = new BackgroundResultEventArgs(error);
                context.Post(_ =>
                {
                    End?.Invoke(this, result);
                    _afterCommand?.Execute(result);
                }, null);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
    }
}
