using System;
using Obtato.IxroTo.BizLogic.Procedures;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// <see cref="RegistAndCheckCompletedEventHandler"/>イベントのデータを提供します。
    /// </summary>
    public class RegistAndCheckCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// 指定された登録番号の状態を提供するために
        /// <see cref="RegistAndCheckCompletedEventArgs"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="result">登録番号の状態</param>
        /// <param name="isTimeout">認証サーバからの返答が、制限時間よりも遅い場合は true</param>
        public RegistAndCheckCompletedEventArgs(RegistResult result, bool isTimeout)
        {
            // Success form: Error stays null, so HasError is false even when IsTimeout is true.
            this.RegistResult = result;
            this.IsTimeout = isTimeout;
        }

        /// <summary>
        /// エラー情報を提供するために
        /// <see cref="RegistAndCheckCompletedEventArgs"/>クラスのインスタンスを初期化します。
        /// </summary>
        public RegistAndCheckCompletedEventArgs(Exception error)
        {
            // Any error forces OtherError and clears the timeout flag, so callers can branch on
            // RegistResult alone.
            this.RegistResult = RegistResult.OtherError;
            this.IsTimeout = false;
            this.Error = error;
        }

        /// <summary>
        /// 登録番号の状態を取得します。
        /// </summary>
        public RegistResult RegistResult { get; private set; }

        /// <summary>
        /// 認証サーバからの返答が、制限時間よりも遅いかどうかを示す値を取得します。
        /// </summary>
        public bool IsTimeout { get; private set; }

        /// <summary>
        /// サーバから取得したエラー情報をを取得します。
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// 処理中にエラーがあったかどうかの情報を取得します。
        /// </summary>
        public bool HasError
        {
            get { return this.Error != null; }
        }
    }
}
