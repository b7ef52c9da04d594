using System;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 処理実行通知イベントの引数
    /// </summary>
    public class CommandExecuteEventArgs : EventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommandExecuteEventArgs()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="error">発生した例外</param>
        public CommandExecuteEventArgs(Exception error)
        {
            // Only this constructor sets Error. The parameterless one leaves it null, which marks
            // a run that raised no exception.
            Error = error;
        }

        /// <summary>
        /// 発生した例外
        /// </summary>
        /// <remarks>
        /// 例外が発生しなかった場合はnull
        /// </remarks>
        public Exception Error { get; private set; }

        /// <summary>
        /// 呼び出しもとが発生した例外を処理したか
        /// </summary>
        /// <remarks>
        /// 例外が発生した呼び出しも時が処理した場合はtrue
        /// 例外が発生している場合、falseであれば例外が再度上位に返される
        /// </remarks>
        public bool ErrorHandled { get; set; }
    }
}
