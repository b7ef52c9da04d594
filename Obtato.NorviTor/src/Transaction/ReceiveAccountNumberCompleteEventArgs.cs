/*
 * Event data for an account number request. The number constructor leaves Error null and HasError
 * false, and the exception constructor leaves AccountNo null.
 */
using System;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// <see cref="UserRegist.ReceiveAccountCompleted"/>イベントのデータを提供します。
    /// </summary>
    public class ReceiveAccountNumberCompleteEventArgs : EventArgs
    {
        public ReceiveAccountNumberCompleteEventArgs(int accountNo)
        {
            this.AccountNo = accountNo;
        }

        /// <summary>
        /// AccountNo stays null here, so listeners should check HasError before reading it.
        /// </summary>
        public ReceiveAccountNumberCompleteEventArgs(Exception exception)
        {
            this.Error = exception;
        }

        /// <summary>
        /// アカウント番号を取得します。
        /// </summary>
        public int? AccountNo { get; private set; }

        /// <summary>
        /// エラー情報をを取得します。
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
