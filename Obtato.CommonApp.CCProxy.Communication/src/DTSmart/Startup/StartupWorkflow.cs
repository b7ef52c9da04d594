/*
 * Shows the SMART linkage start dialog owned by a dummy window on the parent handle and returns
 * the dialog's result, setting the shared message caption first.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using CCPCommon = Obtato.CommonApp.CCProxy.Communication;
using CCPUtil = Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Startup
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    public class StartupWorkflow
    {
        /// <summary>
        ///   SMART連携の初期画面を表示します。
        /// </summary>
        /// <param name="parent">親画面のウィンドウハンドル</param>
        /// <param name="isFirst">起動時かどうか</param>
        /// <returns>True:成功 False:失敗</returns>
        public bool Execute(IntPtr parent, bool isFirst)
        {
            try
            {
                CCPUtil.Logger.Info("SMART連携 初期画面開始");
                bool ret = false;
                // The caption is stored on a singleton, so it stays set after this method returns.
                CCPUtil.MessageCaption.Singleton.Caption = Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString.StaticString.Dialog_Caption;

                using (DummyWindowManager dwnd = new DummyWindowManager(parent))
                {
                    StartupDialogManager dialog = new StartupDialogManager();
                    ret = dialog.Show(dwnd.Handle, isFirst);
                }
                CCPUtil.Logger.Info("SMART連携 初期画面終了");
                return ret;
            }
            catch (Exception e)
            {
                CCPUtil.Logger.Error("SMART連携", e);
                // Errors are logged and rethrown rather than turned into a false return, so false
                // means only that the dialog itself returned false.
                throw;
            }
        }
    }
}
