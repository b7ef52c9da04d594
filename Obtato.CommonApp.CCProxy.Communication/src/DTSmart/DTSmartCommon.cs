using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart
{
    /// <summary>
    /// スマート連携(とドライブ連携)で共通に使う処理です。
    /// </summary>
    public static class DTSmartCommon
    {
        /// <summary>
        /// ログイン中のアクセストークンを取得します。未ログインならログインを求め、ログインしなければnullを返します。
        /// </summary>
        public static string GetAccessToken(IntPtr handle)
        {
            using (IGetAccessTokenFromMMF accessTokenManager = new GetAccessTokenFromMMF())
            {
                var authInfo = accessTokenManager.Execute(handle);
                return authInfo.Status == StatusType.Loggedin ? authInfo.AccessToken : null;
            }
        }

        /// <summary>
        /// 呼出し元(会計)の実行ファイルのバージョンです。
        /// </summary>
        public static Version GetApplicationVersion()
        {
            var info = FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
            return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
        }

        /// <summary>
        /// 初期設定(会計情報の受け渡し)画面のURLです。subPath を指定すると末尾に付けます。
        /// </summary>
        public static string GetInitialAccountingSettingURL(string subPath = null)
        {
            var url = Properties.Resources.SmartURL + "/InitialAccountingSetting";
            return string.IsNullOrEmpty(subPath) ? url : url + "/" + subPath;
        }

        /// <summary>
        /// 会計のバージョンが渡されたときは、初期設定のV8の受け口を使います。
        /// </summary>
        public static bool IsUseInitialAccountingSettingV8(Version kaikeiVersion)
        {
            return kaikeiVersion != null;
        }

        /// <summary>
        /// ファイルまたはフォルダをZIPにしてストリームへ書き込みます。失敗したときはfalseを返します。
        /// </summary>
        public static bool CreateZip(string path, Stream output)
        {
            try
            {
                using (var zip = new ZipFile(Encoding.UTF8))
                {
                    if (Directory.Exists(path))
                    {
                        zip.AddDirectory(path, Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar)));
                    }
                    else
                    {
                        zip.AddFile(path, string.Empty);
                    }
                    zip.Save(output);
                }
                return true;
            }
            catch (Exception ex)
            {
                Util.Logger.Error("ZIPの作成に失敗しました。", ex);
                return false;
            }
        }

        /// <summary>
        /// ZIPファイルを一時フォルダに展開し、展開した最初のファイルのパスを返します。
        /// </summary>
        public static string ExtractZip(string zipPath)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            using (var zip = ZipFile.Read(zipPath))
            {
                zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
            }
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).First();
        }
    }
}
