namespace Obtato.Kaikei.Plugin
{
    using System;

    /// <summary>
    /// 呼び出し元(ホスト)へ返す前に例外をログへ出力します。例外はそのまま再スローします。
    /// </summary>
    internal static class ExceptionWrapper
    {
        internal static readonly log4net.ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        public static void Execute(Action body)
        {
            Execute<object>(() => { body(); return null; });
        }

        public static T Execute<T>(Func<T> body)
        {
            try
            {
                return body();
            }
            catch (Exception e)
            {
                log.Error("プラグインの呼び出しで例外が発生しました。", e);
                throw;
            }
        }
    }
}
