/*
 * Routes an operation log entry to one of three OperationLogger writers by LogType and reports the
 * outcome as an ExecutionResultContainer instead of throwing.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    public class PCdeskOpeationLogManager
    {
        /// <summary>
        /// ログを書き込みます。
        /// </summary>
        /// <param name="value">ログに記録する文字列</param>
        /// <param name="logType">ログの種類</param>
        /// <returns>成功/失敗、理由を返します。</returns>
        public static ExecutionResultContainer WriteLog(string value, LogType logType)
        {
            // Null or empty text fails before any writer is called.
            if (string.IsNullOrEmpty(value))
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "製品操作ログに登録する値が入力されていません。");
            }

            try
            {
                switch (logType)
                {
                    case LogType.Help:
                        OperationLogger.WriteHelpLog(value);
                        break;
                    case LogType.Operation:
                        OperationLogger.WriteFrequencyOfUseLog(value);
                        break;
                    case LogType.Display:
                        OperationLogger.WriteDispLog(value);
                        break;
                    default:
                        // A LogType without a case here fails without writing anything.
                        return new ExecutionResultContainer(ExecutionResult.Fail, "定義されていないログのタイプが指定されています。");
                }
            }
            catch (Exception ex)
            {
                // Any exception from a writer becomes a Fail result whose message ends with the
                // exception's own message.
                return new ExecutionResultContainer(ExecutionResult.Fail, "製品操作ログの登録に失敗しました。" + ex.Message);
            }
            return new ExecutionResultContainer(ExecutionResult.Success, "製品操作ログの登録に成功しました。");
        }
    }
}
