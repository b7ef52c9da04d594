/*
 * Guards calls into business logic: each Execute overload throws DataAccessImpossibleException
 * before running the delegate unless the process-wide IsDatabaseOpened flag is true and the
 * caller's validate check also passes. IsDatabaseOpened is static and starts false, so something
 * must set it before any wrapped call can run. Only AccessViolationException is logged and
 * rethrown.
 */
using System;
using log4net;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary> 
    /// サービスサイロを制御するヘルパクラス
    /// </summary> 
    public static class DatabaseValidator
    {
        /// <summary>
        ///     ログを初期化する
        /// </summary>
        private static readonly ILog _log = Logger.Logger.GetLogger();

        /// <summary>
        /// データベースが接続状態かを取得、設定する
        /// </summary>
        public static bool IsDatabaseOpened { get; set; }

        /// <summary> 
        /// ビジネスロジックのメソッドのラッパです。 
        /// </summary> 
        /// <typeparam name="TResult">返却値の型</typeparam> 
        /// <param name="action">ラップするアクション</param>
        /// <param name="validate">実行条件</param>
        /// <returns>ビジネスロジックのインスタンスメソッドの戻り値</returns> 
        public static TResult Execute<TResult>(Func<TResult> action, Func<bool> validate)
        {
            //データベース接続フラグがfalseならば
            //サービスはデータベースに接続できない状態
            if (!IsDatabaseOpened || !validate())
            {
                // The || short-circuits, so validate is not called while IsDatabaseOpened is
                // false, and in either failing case the delegate never starts.
                throw new DataAccessImpossibleException();
            }

            try
            {
                return action();
            }
            catch (AccessViolationException ex)
            {
                // Only this exception type is logged here; throw; keeps its original stack trace,
                // and any other exception type propagates unlogged.
                _log.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary> 
        /// ビジネスロジックのメソッドのラッパです。 
        /// </summary> 
        /// <param name="action">ラップするアクション</param> 
        /// <param name="validate">実行条件</param>
        public static void Execute(Action action, Func<bool> validate)
        {
            //データベース接続フラグがfalseならば
            //サービスはデータベースに接続できない状態
            if (!IsDatabaseOpened || !validate())
            {
                // Same gate and logging as the TResult overload, for delegates with no return
                // value.
                throw new DataAccessImpossibleException();
            }

            try
            {
                action();
            }
            catch (AccessViolationException ex)
            {
                _log.Error(ex.Message, ex);
                throw;
            }
        }
    }
}
