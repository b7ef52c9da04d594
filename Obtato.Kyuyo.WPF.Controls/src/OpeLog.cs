/*
 * Writes a print operation to the operation log: a "Print" value under the Type key and the form
 * ID under the Target key, then a flush.
 */
using System;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.YmActivateProxy.Managed;

namespace Obtato.Kyuyo.WPF.Controls
{
    public static class OpeLog
    {
        /// <summary>
        /// 識別用キー。
        /// </summary>
        private static readonly string KEY_TYPE = "Type";

        /// <summary>
        /// 識別値（ターゲット）用キー。
        /// </summary>
        private static readonly string KEY_TARGET = "Target";
        /// <summary>
        /// A4（画面内容そのまま）
        /// </summary>
        public static readonly string FORMID_MY_NUMBER_A4 = "17001";

        /// <summary>
        /// The formID is logged unchanged as the Target value, for example FORMID_MY_NUMBER_A4.
        /// </summary>
        public static void WritePrintLog(string formID)
        {
            StartupProxy.WriteOpeLogString17(KEY_TYPE, "Print");
            StartupProxy.WriteOpeLogString17(KEY_TARGET, formID);
            // Called only after both values are written, so the Type and Target entries are
            // flushed together.
            StartupProxy.WriteOpeLogFlush17();
        }
    }
}
