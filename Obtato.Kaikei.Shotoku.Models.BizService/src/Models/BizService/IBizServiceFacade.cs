using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService
{
    /// <summary>
    /// ビジネスサービスの開始・終了を行うインターフェイス
    /// </summary>
    public interface IBizServiceFacade : IDisposable
    {
        /// <summary>
        /// データベースを開いた後に呼び出される。
        /// </summary>
        void OnDatabeseOpened();

        /// <summary>
        /// データベースを閉じた後に呼び出される。
        /// </summary>
        void OnDatabaseClosed();

        /// <summary>
        /// Pairs with Close.
        /// </summary>
        void Open();

        /// <summary>
        /// Pairs with Open.
        /// </summary>
        void Close();

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        void Reset();
    }
}
