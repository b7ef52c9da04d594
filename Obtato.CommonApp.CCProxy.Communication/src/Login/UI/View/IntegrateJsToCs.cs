/*
 * COM-visible bridge object that lets script in the hosted login page pass a string back into C#,
 * which forwards it to the delegate given at construction.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// JS→Cs連携用クラス
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class IntegrateJsToCs
    {
        /// <summary>デリゲート</summary>
        private Action<string> NotifyAct;

        /// <summary>
        /// JS→Cs連携用クラス
        /// </summary>
        /// <param name="action">デリゲート対象メソッド</param>
        public IntegrateJsToCs(Action<string> action)
        {
            NotifyAct = action;
        }

        /// <summary>
        /// csClassに登録するメソッド
        /// </summary>
        /// <param name="strText"></param>
        public void NotifyActToCs(string strText)
        {
            // A null delegate makes the call a no-op.
            NotifyAct?.Invoke(strText);
        }
    }
}
