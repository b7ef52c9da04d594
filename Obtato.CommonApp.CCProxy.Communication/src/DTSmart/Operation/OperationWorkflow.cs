/*
 * Dispatches a SMART operation on the setting_mode value parsed from the option JSON: smart mode
 * starts the journal-linkage waiting workflow against the initial accounting setting URL, setting
 * mode shows the settings screen owned by a dummy window, and any other value yields an error
 * result with code "999".
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting;
using CCPCommon = Obtato.CommonApp.CCProxy.Communication;
using CCPUtil = Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Operation
{
    public class OperationWorkflow : IOperationWorkflow
    {
        private SmartOperationResult smartOperationResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationWorkflow()
        {
            // Created here so the default branch has an object to fill; the other two branches
            // replace it with the result of the workflow or screen they run.
            smartOperationResult = new SmartOperationResult();
        }

        /// <summary>
        /// Nothing here catches exceptions, so a failure while parsing option or inside either
        /// branch reaches the caller.
        /// </summary>
        public SmartOperationResult Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath)
        {
            CCPUtil.Logger.Info("処理を開始します。");

            // パラメータの分解
            SmartOperationOption classData = CCPUtil.JsonUtility.ToClassData<SmartOperationOption>(option);

            // 分解したパラメータをセット
            SettingMode setting = (SettingMode)classData.SettingMode;

            // 分解したパラメータを判定
            switch (setting)
            {
                // パラメータがスマート設定だった場合、仕訳連携待機を開始する
                case SettingMode.Smart:
                    WaitingWorkflow waitingWorkflow = new WaitingWorkflow();
                    string url = DTSmartCommon.GetInitialAccountingSettingURL();
                    smartOperationResult = waitingWorkflow.Execute(parent, url, jsonDataPath, jigyoshoToken, classData, bumonDataPath);

                    break;

                // パラメータが各種設定だった場合、各種設定画面を表示する
                case SettingMode.Setting:
                    // The dummy window is disposed only after Show returns, so it stays alive as
                    // the settings screen's owner for the whole Show call.
                    using (DummyWindowManager dwnd = new DummyWindowManager(parent))
                    {
                        SettingManager settingManager = new SettingManager();
                        smartOperationResult = settingManager.Show(dwnd.Handle, jsonDataPath, jigyoshoToken, bumonDataPath);
                    }

                    break;
                // Casting the int to SettingMode does not validate it, so any number without a
                // matching enum member ends up here.
                default:
                    smartOperationResult.ResultType = ResultType.Error;
                    smartOperationResult.ResultCode = "999";
                    smartOperationResult.ResultMessage = "サポートされないパラメーターです。";
                    break;
            }

            CCPUtil.Logger.Info("処理を完了しました。");
            return smartOperationResult;
        }
    }
}
