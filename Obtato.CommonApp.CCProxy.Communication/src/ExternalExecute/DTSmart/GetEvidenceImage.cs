/*
 * Shows evidence images for a set of transactions in a separate viewer process, packing the
 * request into one comma-separated string. Execute records the calling window as the viewer's
 * owner in shared memory. If the viewer is not running, it launches it through GetEvidenceImage2's
 * static helpers; if another window already owns it, it refuses. It then sends the transaction
 * IDs, jigyoshoToken, errorType, svcContractId and the host executable's file version through
 * ViewerCommon.Send in Normal mode. GetEvidenceImage2 follows the same steps but sends JSON.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
    using Obtato.CommonApp.CCProxy.Communication.Util;

    /// <summary>
    /// 証憑表示API
    /// </summary>
    public class GetEvidenceImage : IGetEvidenceImage
    {
        /// <summary>
        /// Startup情報のレジストリ情報格納パス
        /// </summary>
        private const string RootPath = "Software\\Obtato\\Modules\\Common";

        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~GetEvidenceImage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            // Sets the flag whichever way disposing is passed; the class holds nothing to release.
            this.isDisposed = true;
        }

        /// <summary>
        /// メイン処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 証憑表示
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="activeTorihikiId">アクティブ取引GUID</param>
        /// <param name="torihikiIdArray">取引GUID配列</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        /// <param name="errorType">エラー種別</param>
        /// <param name="svcContractId">契約ID</param>
        /// <returns>処理結果</returns>
        public GetEvidenceImageResult Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId)
        {
            // 証憑閲覧生存チェック
            IsViewerAlive viewerAlive = new IsViewerAlive();
            IsViewerAliveResult isViewerAliveResult = viewerAlive.Execute(parent);

            // 共通処理
            ViewerCommon viewerCommon = new ViewerCommon();

            // 会計ウィンドウハンドルの取得
            if (GetEvidenceImage2.IsAliveProcess(parent))
            {
                // MMFが開かれている場合

                IntPtr handle = viewerCommon.GetKaikeiHandleFromMMF();

                // 会計ウィンドウハンドルが取得できない、もしくは会計ウィンドウハンドルが一致しない場合はエラー
                if (handle != IntPtr.Zero && handle != parent)
                {
                    // Reached when the viewer is running and the stored handle belongs to another
                    // window; nothing is sent.
                    string errorCode = ViewerResultCode.ErrorAlreadyUserd;
                    return new GetEvidenceImageResult()
                    {
                        ResultType = ResultType.Error,
                        ResultCode = errorCode,
                        ResultMessage = ViewerResultCode.MessageList[errorCode]
                    };
                }

                // MMFが存在して会計ウィンドウハンドルが無い場合はセットする
                if (handle == IntPtr.Zero)
                {
                    // 会計ウィンドウハンドルをセットする
                    viewerCommon.SetKaikeiHandleToMMF(parent);
                }
            }
            else
            {
                // 会計ウィンドウハンドルをセットする
                viewerCommon.SetKaikeiHandleToMMF(parent);

                // 起動確認
                ProcessStartInfo info = GetEvidenceImage2.GetModuleInfo();
                // A null info means no startup path was found in the registry. No launch is tried,
                // and the request is still sent below.
                if (info != null)
                {
                    // ExecProcess waits up to one minute for the viewer window to appear.
                    if (!GetEvidenceImage2.ExecProcess(parent, info))
                    {
                        // Clears the owner handle again, so a later call from any window is not
                        // refused because of a viewer that never came up.
                        viewerCommon.SetKaikeiHandleToMMF(IntPtr.Zero);
                        string errorCode = ViewerResultCode.ErrorStartupFailed;
                        return new GetEvidenceImageResult()
                        {
                            ResultType = ResultType.Error,
                            ResultCode = errorCode,
                            ResultMessage = ViewerResultCode.MessageList[errorCode]
                        };
                    }
                }
            }
                        
            // 証憑表示
            string data = activeTorihikiId.ToString();
            string dataString = string.Empty;
            // A null array leaves an empty field, so the data still has a slot between the active
            // ID and jigyoshoToken.
            if (torihikiIdArray != null)
            {
                dataString = string.Join(",", torihikiIdArray.Select(item => item.ToString()).ToArray());
            }

            // The host executable's file version is read here and added as the last field.
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);

            // 各情報を連結
            data = data + "," + dataString;
            // The field layout is: active ID, each listed ID, jigyoshoToken, errorType,
            // svcContractId, version. With two listed IDs that is seven fields, n+5 in general. A
            // null or empty array gives six fields, with the second one empty, and a null
            // svcContractId becomes an empty field.
            data = data + "," + jigyoshoToken.ToString();
            data = data + "," + errorType.ToString();
            data = data + "," + (string.IsNullOrEmpty(svcContractId) ? "" : svcContractId);
            data = data + "," + versionInfo.FileVersion;

            // Sent in Normal mode, unlike the JSON that GetEvidenceImage2 sends in Request mode.
            // The window handle is narrowed to int for Send.
            viewerCommon.Send(data, (int)parent, ProcessMode.Normal);

            // 正常に終了した場合、何もデータは渡さなくて良い
            return new GetEvidenceImageResult();
        }
    }
}
