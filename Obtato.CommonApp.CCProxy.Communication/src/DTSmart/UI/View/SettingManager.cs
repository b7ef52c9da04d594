/*
 * Opens the settings dialog modally over a native parent window, gives its view model the
 * dispatcher, DS GUID, JSON path and BumonDataPath, and turns the outcome into a
 * SmartOperationResult. An error code on the view model takes priority; otherwise a chosen DS GUID
 * change forces Success, and a DTSmartException becomes Abort or Error.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting;
using System;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View
{
    /// <summary>
    /// 設定画面作成クラス
    /// </summary>
    public class SettingManager
    {
        /// <summary>
        /// 設定画面作成処理
        /// </summary>
        /// <param name="handle">親ウィンドウのハンドル</param>
        /// <param name="jsonDataPath">JSONデータパス</param>
        /// <param name="jigyoshoToken">DSGUID</param>
        /// <param name="bumonDataPath">部門データパス</param>
        /// <returns>処理結果</returns>
        public SmartOperationResult Show(IntPtr handle, string jsonDataPath, Guid jigyoshoToken, string bumonDataPath)
        {
            SmartOperationResult result = new SmartOperationResult();
            try {
                SettingDialog settingDialog = new SettingDialog();
                // 親ウィンドウの指定
                WindowInteropHelper helper = new WindowInteropHelper(settingDialog);
                helper.Owner = handle;
                // ViewModelに必要な情報を設定
                settingDialog.vm.Dispatcher = settingDialog.Dispatcher;
                settingDialog.vm.DSGuid = jigyoshoToken.ToString();
                settingDialog.vm.JsonDataPath = jsonDataPath;
                settingDialog.vm.BumonDataPath = bumonDataPath;

                settingDialog.ShowDialog();
                // The view model's own result stands when no error code is set and no DS GUID
                // change was chosen.
                result.ResultType = settingDialog.vm.Result;

                // ダイアログ上でエラーが設定されていた場合にエラーを返却
                if (!string.IsNullOrEmpty(settingDialog.vm.ErrorCode)) {
                    result.ResultType = ResultType.Error;
                    result.ResultCode = settingDialog.vm.ErrorCode;
                    result.ResultMessage = settingDialog.vm.ErrorMessage;
                    return result;
                } else {
                    // A DS GUID change overrides the view model's result with Success and clears
                    // the code, message, DS GUID error and rerun fields.
                    if (settingDialog.vm.ChangeDSGuid) {
                        // ダイアログ上でDSGUIDの変更が指定されていた場合に成功を返却
                        result.ResultType = ResultType.Success;
                        result.ResultCode = null;
                        result.ResultMessage = null;
                        result.DSGuidError = false;
                        result.Rerun = false;
                        result.ChangeDSGuid = true;
                    }
                    return result;
                }
            }
            catch (DTSmartException ex) {
                // An exception with an empty message is treated as an abort and any other message
                // as an error; both keep the exception's result code as a string. Exceptions of
                // other types are not caught here.
                if (ex.Message == string.Empty) {
                    result.ResultType = ResultType.Abort;
                } else {
                    result.ResultType = ResultType.Error;
                }
                result.ResultCode = ex.ResultCode.ToString();
                result.ResultMessage = ex.Message;
                return result;
            }
        }
    }
}
