using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Obtato.YmUtil.Toolkit
{
    /// <summary>
    /// ファイルのアクセス権を設定します。
    /// </summary>
    public static class FileAuthorizer
    {
        /// <summary>すべてのユーザーがファイルを読み書きできるようにします。</summary>
        public static void SetAuthorization(string path)
        {
            var security = File.GetAccessControl(path);
            security.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                FileSystemRights.Modify,
                AccessControlType.Allow));
            File.SetAccessControl(path, security);
        }
    }
}
