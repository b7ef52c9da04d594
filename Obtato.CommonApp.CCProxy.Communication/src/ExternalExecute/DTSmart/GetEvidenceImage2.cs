/*
 * Opens the evidence viewer for a JSON request and holds the static helpers that find, launch and
 * probe the viewer process. The public Execute deserializes the request, runs the private Execute,
 * and serializes its result back to JSON. The private Execute claims viewer ownership for the
 * calling window in shared memory, launches the viewer when IsAliveProcess reports it absent,
 * stamps the host version onto the request, and sends it in Request mode. GetModuleInfo finds the
 * install path by searching a registry tree through ReadStartupPathFromRegistry and
 * GetStartupPath; ExecProcess starts the viewer and polls IsAliveProcess until its window appears.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
    using Obtato.CommonApp.CCProxy.Communication.Util;

    /// <summary>
    /// 証憑表示API
    /// </summary>
    public class GetEvidenceImage2 : IGetEvidenceImage2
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
        ~GetEvidenceImage2()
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

            // Only records disposal; nothing else is released.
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
        /// 証憑表示API
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="jsonData">JSON形式のRequest用データ</param>
        /// <returns>API処理結果</returns>
        public string Execute(IntPtr parent, string jsonData)
        {
            // The JSON text becomes the request DTO, and the result DTO goes back to JSON, so
            // callers exchange only strings.
            GetEvidenceImageRequest2Dto requestDto = JsonUtility.ToClassData<GetEvidenceImageRequest2Dto>(jsonData);
            return JsonUtility.ToJsonString(this.Execute(parent, requestDto));
        }

        /// <summary>
        /// 証憑表示API
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="requestDto">Request用データ</param>
        /// <returns>API処理結果</returns>
        private GetEvidenceImage2Result Execute(IntPtr parent, GetEvidenceImageRequest2Dto requestDto)
        {
            ViewerCommon viewerCommon = new ViewerCommon();

            // 会計ウィンドウハンドルの取得
            if (IsAliveProcess(parent))
            {
                // MMFが開かれている場合
                IntPtr handle = viewerCommon.GetKaikeiHandleFromMMF();

                // 会計ウィンドウハンドルが取得できない、もしくは会計ウィンドウハンドルが一致しない場合はエラー
                if (handle != IntPtr.Zero && handle != parent)
                {
                    // Another window owns the running viewer, so an error is returned without
                    // sending anything.
                    string errorCode = ViewerResultCode.ErrorAlreadyUserd;
                    return new GetEvidenceImage2Result()
                    {
                        ResultType = ResultType.Error,
                        ResultCode = errorCode,
                        ResultMessage = ViewerResultCode.MessageList[errorCode]
                    };
                }

                // MMFが存在して会計ウィンドウハンドルが無い場合はセットする
                if (handle == IntPtr.Zero)
                {
                    // A running viewer with no recorded owner is claimed by this window.
                    viewerCommon.SetKaikeiHandleToMMF(parent);
                }
            }
            else
            {
                // 会計ウィンドウハンドルをセットする
                viewerCommon.SetKaikeiHandleToMMF(parent);

                // 起動確認
                ProcessStartInfo info = GetModuleInfo();
                // Ownership is written before the launch, so the handle is already in shared
                // memory when the viewer starts. A null info skips the launch and falls through to
                // sending.
                if (info != null)
                {
                    if (!ExecProcess(parent, info))
                    {
                        // On a failed launch the owner is reset to zero, which the ownership
                        // checks read as unowned, so the next caller is not refused.
                        viewerCommon.SetKaikeiHandleToMMF(IntPtr.Zero);
                        string errorCode = ViewerResultCode.ErrorStartupFailed;
                        return new GetEvidenceImage2Result()
                        {
                            ResultType = ResultType.Error,
                            ResultCode = errorCode,
                            ResultMessage = ViewerResultCode.MessageList[errorCode]
                        };
                    }
                }
            }

            // 会計バージョンを設定する
            requestDto.KaikeiVersion = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;

            // 証憑表示
            string data = JsonUtility.ToJsonString(requestDto);
            // Request mode carries the JSON body, including the KaikeiVersion set just above from
            // the host executable's file version.
            viewerCommon.Send(data, (int)parent, ProcessMode.Request);

            // 正常に終了した場合、何もデータは渡さなくて良い
            return new GetEvidenceImage2Result();
        }

        /// <summary>
        /// 証憑閲覧処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <returns>true:存在する false:存在しない</returns>
        internal static bool IsAliveProcess(IntPtr parent)
        {
            // True whenever the viewer window is found, even when IsViewerAlive reports that
            // another window owns it, because that error result also sets IsAvailable.
            IsViewerAlive viewerAlive = new IsViewerAlive();
            return viewerAlive.Execute(parent).IsAvailable;
        }

        /// <summary>
        /// 起動確認
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="info">起動情報</param>
        /// <returns>処理結果</returns>
        internal static bool ExecProcess(IntPtr parent, ProcessStartInfo info)
        {
            try
            {
                // The Process object is disposed at once. Disposing only releases this side's
                // handle and leaves the viewer running.
                using (Process.Start(info))
                {
                }

                // Polls every 500 ms against a one-minute deadline taken from DateTime.Now, which
                // gives about 120 checks before giving up.
                DateTime limit = DateTime.Now.AddMinutes(1);
                while (DateTime.Now < limit)
                {
                    if (IsAliveProcess(parent))
                    {
                        return true;
                    }

                    // 0.5秒置き
                    System.Threading.Thread.Sleep(500);
                }

                return false;
            }
            catch
            {
                // Any exception, for example from Process.Start when the executable is missing,
                // counts as a failed launch.
                return false;
            }
        }

        /// <summary>
        /// 証憑閲覧モジュール起動情報取得処理
        /// </summary>
        /// <returns>プロセス起動情報</returns>
        internal static ProcessStartInfo GetModuleInfo()
        {
            // Startup情報のパスの取得
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RootPath))
            {
                // Startup情報のパスを取得する
                string startupPath = GetEvidenceImage2.ReadStartupPathFromRegistry(key);

                // Startup情報のパスが取得できた場合は証憑閲覧パスを取得して実行する
                if (!string.IsNullOrEmpty(startupPath))
                {
                    ProcessStartInfo info = new ProcessStartInfo();

                    // リリースのstartupPathを元に証憑閲覧のパスを取得する
                    startupPath = Path.Combine(startupPath, "..\\mc");
                    
                    // The viewer lives in the mc folder beside the startup folder. A startup path
                    // of C:\A\bin gives C:\A\bin\..\mc, which resolves to C:\A\mc; Path.Combine
                    // leaves the .. in place.
                    info.WorkingDirectory = startupPath;
                    info.FileName = Path.Combine(startupPath, "Obtato.VoucherViewer.exe");

                    return info;
                }
            }

            // Reached when RootPath is missing or no leaf key yields a non-empty path; callers
            // then skip the launch.
            return null;
        }

        /// <summary>
        /// 証憑閲覧モジュール起動情報取得処理
        /// </summary>
        /// <param name="key">レジストリキー</param>
        /// <returns>レジストリの情報から生成したパス</returns>
        internal static string ReadStartupPathFromRegistry(RegistryKey key)
        {
            // 戻り値用のパス
            string value = null;

            // キーが存在しない場合はパスなし
            if (key == null)
            {
                // A missing key yields null, including a subkey that OpenSubKey could not open.
                return value;
            }

            // サブキーを取得して再帰検索
            string[] subKeyNames = key.GetSubKeyNames();
            // The search is depth-first. A key with subkeys is searched only through them, never
            // for its own values, and children are tried in GetSubKeyNames order.
            if (subKeyNames.Length > 0)
            {
                // サブキーが存在する場合 続行
                for (var i = 0; subKeyNames.Length > i; i++)
                {
                    // キーの取得
                    using (RegistryKey newKey = key.OpenSubKey(subKeyNames[i]))
                    {
                        // 再帰処理
                        value = GetEvidenceImage2.ReadStartupPathFromRegistry(newKey);
                        // The first non-empty path ends the search. If none is found, value holds
                        // the last child's result.
                        if (!string.IsNullOrEmpty(value))
                        {
                            // パスを取得できた場合 処理終わり
                            break;
                        }
                    }
                }
            }
            else
            {
                // サブキーが存在しない場合 値取得
                value = GetEvidenceImage2.GetStartupPath(key);
            }

            return value;
        }

        /// <summary>
        /// スタートアップパス取得処理
        /// </summary>
        /// <param name="key">レジストリキー</param>
        /// <returns>スタートアップパス</returns>
        internal static string GetStartupPath(RegistryKey key)
        {
            try
            {
                // 未使用キーは結果にしない
                string category = key.GetValue("Category") as string;
                string name = key.GetValue("Name") as string;
                string version = key.GetValue("Version") as string;

                // A leaf only counts when Category, Name and Version all exist as strings. The as
                // string cast turns a missing value, or a non-string one such as a DWORD, into
                // null.
                if (category == null || name == null || version == null)
                {
                    return null;
                }

                // The path comes from the StartupPath4.8 value and is null when that value is
                // absent or not a string.
                return key.GetValue("StartupPath4.8") as string;
            }
            catch
            {
                // Any registry read error makes the leaf count as having no path.
                return null;
            }
        }
    }
}
