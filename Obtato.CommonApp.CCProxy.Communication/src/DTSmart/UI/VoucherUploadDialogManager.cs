/*
 * Takes a JSON request, shows the voucher upload dialog modally over a native owner window, and
 * turns the outcome into a JSON VoucherFileUploadResultDto. The result starts as Success with an
 * empty SaasTorihikiId. Only the dialog result and the view model's state after closing change it.
 */
using System;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// 証憑アップロード画面の呼び出し
    /// </summary>
    public class VoucherUploadDialogManager
    {
        /// <summary>
        /// 証憑アップロード画面を表示し、結果をJSON文字列で返す
        /// </summary>
        /// <param name="handle">オーナーのウィンドウハンドル</param>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <param name="jsonData">要求データ</param>
        /// <returns></returns>
        public string Show(IntPtr handle, IntPtr parent, string jsonData)
        {
            var result = new VoucherFileUploadResultDto()
            {
                ResultType = ResultType.Success,
                SaasTorihikiId = Guid.Empty
            };

            var request = JsonUtility.ToClassData<VoucherFileUploadRequestDto>(jsonData);
            // SmartProperties arrives as a nested JSON string inside the request and is parsed
            // separately.
            var smartProperties = JsonUtility.ToClassData<SmartPropertiesDto>(request.SmartProperties);

            var viewModel = new VoucherUploadViewModel()
            {
                Parent = parent,
                VoucherFileUpload = request,
                SmartProperties = smartProperties
            };

            var dialog = new VoucherUploadDialog() { DataContext = viewModel };
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(dialog);
            // Setting the Win32 owner keeps the dialog above the calling window; handle is the
            // owner, while parent only goes to the view model.
            windowInteropHelper.Owner = handle;

            bool? dialogResult = dialog.ShowDialog();
            dialog.DataContext = null;

            // Only an explicit false counts as cancel; true and null both take the success path
            // and copy the view model's SaasTorihikiId.
            if (dialogResult == false)
            {
                // A cancel after registration already happened is reported as an ErrorUploaded
                // error, and the viewer gets the request's ID. A plain cancel is Abort, and the
                // viewer gets Guid.Empty.
                if (viewModel.RegisteredFlag)
                {
                    //登録済みの場合はエラーとして返す
                    string resultCode = VoucherFileUploadResultCode.ErrorUploaded;
                    result.ResultType = ResultType.Error;
                    result.ResultCode = resultCode;
                    result.ResultMessage = VoucherFileUploadResultCode.MessageList[resultCode];
                    viewModel.SendVoucherViewer(request.SaasTorihikiId, string.Empty);
                }
                else
                {
                    result.ResultType = ResultType.Abort;
                    viewModel.SendVoucherViewer(Guid.Empty, string.Empty);
                }
            }
            else
            {
                result.SaasTorihikiId = viewModel.SaasTorihikiId;
            }

            return JsonUtility.ToJsonString<VoucherFileUploadResultDto>(result);
        }
    }
}
