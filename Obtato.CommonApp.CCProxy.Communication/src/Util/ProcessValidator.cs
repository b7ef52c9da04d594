/*
 * Checks whether the current process runs under the name stored in the project resources.
 */
using System.Diagnostics;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// プロセスの検証を行うクラス
    /// </summary>
    public static class ProcessValidator
    {
        /// <summary>
        /// ユーザー会登録処理としてプロセスが実行されているかの検証
        /// </summary>
        /// <returns>true:ユーザー会登録処理として実行されている, false:実行されていない</returns>
        public static bool IsYmUserRegistProcess()
        {
            // ProcessName has no file extension, and == is an exact, case-sensitive comparison.
            return Process.GetCurrentProcess().ProcessName == Resources.YmUserRegistProcessName;
        }
    }
}
