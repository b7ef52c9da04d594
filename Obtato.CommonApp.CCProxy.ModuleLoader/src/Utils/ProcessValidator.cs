/*
 * Provides guards that throw ArgumentException when they run in the process whose name matches the
 * CC or YD entry in Resources. KaikeiOLOpenNotify and KaikeiOLOpen2Notify pass OtherThanCCProcess
 * to their base.
 */
using System;
using System.Diagnostics;
using Obtato.CommonApp.CCProxy.ModuleLoader.Properties;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>
    /// プロセスの検査を行うユーティリティクラスです。
    /// </summary>
    public static class ProcessValidator
    {
        /// <summary>
        /// コミュセンのプロセスであった場合ExceptionをThrowする
        /// </summary>
        static public void OtherThanCCProcess()
        {
            // ProcessName has no .exe extension, and == compares ordinally and case-sensitively,
            // so the resource value must match that form exactly.
            if (Process.GetCurrentProcess().ProcessName == Resources.CCProcessName)
            {
                throw new ArgumentException("この処理はコミュセンから実行できません");
            }
        }

        /// <summary>
        /// 弥生ドライブのプロセスであった場合ExceptionをThrowする
        /// </summary>
        static public void OtherThanYDProcess()
        {
            if (Process.GetCurrentProcess().ProcessName == Resources.YDProcessName)
            {
                throw new ArgumentException("この処理は弥生ドライブから実行できません");
            }
        }
    }
}
