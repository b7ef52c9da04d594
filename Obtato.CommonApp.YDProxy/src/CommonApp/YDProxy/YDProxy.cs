using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.CommonApp.YDProxy
{
    /// <summary>
    /// 製品が COM で生成して呼ぶテータドライブのプロキシ(IYDProxy の実装)
    /// 送信はドライブクライアント(ObtatoDrive.exe)を起動して行う。
    /// </summary>
    [ComVisible(true)]
    [Guid("685B9335-D044-444B-BDB3-558F80FBD6D2")]
    [ClassInterface(ClassInterfaceType.None)]
    public class YDProxy : IYDProxy
    {
        /// <summary>
        /// ドライブクライアントのサイト(ガイドページ)
        /// </summary>
        private const string SiteUrl = "https://www.vendor.example/ist/ydrive/guide.html";

        /// <summary>
        /// ドライブクライアントのフォルダ(ログイン情報 YDUser.Dat とキャッシュの保存場所)
        /// </summary>
        private static string DriveFolderPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Obtato\YD");

        public void StartObtatoDrive()
        {
            Process.Start(SiteUrl);
        }

        /// <summary>
        /// ドライブクライアントがログイン後に保存するユーザー情報(YDUser.Dat の Mypage)に、ID とパスワードがあるか
        /// </summary>
        public bool CheckLoginSetting()
        {
            string path = Path.Combine(DriveFolderPath, "YDUser.Dat");
            if (!File.Exists(path))
            {
                return false;
            }
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(AuthInfoBaseModel), new XmlAttributes { XmlType = new XmlTypeAttribute("Mypage") });
            overrides.Add(typeof(AuthInfoBaseModel), "Id", new XmlAttributes { XmlElements = { new XmlElementAttribute("MypageID") } });
            overrides.Add(typeof(AuthInfoBaseModel), "Password", new XmlAttributes { XmlElements = { new XmlElementAttribute("MypagePass") } });
            var serializer = new XmlSerializer(typeof(AuthInfoBaseModel[]), overrides, null, new XmlRootAttribute("LoginUser"), null);
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return ((AuthInfoBaseModel[])serializer.Deserialize(stream)).Any(n => !string.IsNullOrEmpty(n.Id) && !string.IsNullOrEmpty(n.Password));
                }
            }
            catch (InvalidOperationException)
            {
                // 読めないファイルは、ドライブクライアントと同じく未登録として扱う
                return false;
            }
        }

        public void SendBackupFile(ProductKind prod, string filePath)
        {
            new SendDataFileCommand(prod, "-s", filePath).Execute(null);
        }

        public void SendAutoBackupFile(ProductKind prod, string filePath)
        {
            new SendDataFileCommand(prod, "-h -s", filePath).Execute(null);
        }

        public void SendSoujyuFile(ProductKind prod, string filePath)
        {
            new SendDataFileCommand(prod, "-u", filePath).Execute(null);
        }

        public ButtonId ShowReadOnlyWarning(IntPtr windowHandle, string dialogTitle)
        {
            var owner = new NativeWindow();
            owner.AssignHandle(windowHandle);
            try
            {
                switch (MessageBox.Show(owner,
                    "読取り専用と判断されました。\n\n[はい] OK\n[いいえ] テータドライブを開く\n[キャンセル] よくある質問を見る",
                    dialogTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                {
                    case DialogResult.Yes: return ButtonId.OK;
                    case DialogResult.No: return ButtonId.ObtatoDrive;
                    case DialogResult.Cancel: return ButtonId.Faq;
                    default: return ButtonId.None;
                }
            }
            finally
            {
                owner.ReleaseHandle();
            }
        }

        /// <summary>
        /// ドライブクライアントのファイル検索(SearchProductFile.IsCacheFolderPath)と同じ判定:
        /// キャッシュフォルダから始まるか、パスを一階層ずつファイルシステム上の名前で辿ってキャッシュフォルダに至るか
        /// </summary>
        public bool IsCacheFolder(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            string cacheFolderPath = DriveFolderPath + Path.DirectorySeparatorChar;
            if (path.StartsWith(cacheFolderPath, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            try
            {
                string checkPath = Path.GetPathRoot(path);
                foreach (string name in path.Substring(checkPath.Length).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (checkPath.StartsWith(cacheFolderPath, StringComparison.OrdinalIgnoreCase) || !cacheFolderPath.StartsWith(checkPath, StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                    FileSystemInfo[] found = new DirectoryInfo(checkPath).GetFileSystemInfos(name);
                    if (found.Length != 1)
                    {
                        break;
                    }
                    checkPath = found[0].FullName + Path.DirectorySeparatorChar;
                }
                return checkPath.StartsWith(cacheFolderPath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        public int SendMigrationToolFile(string filePath)
        {
            var command = new SendMigrationToolFileCommand(filePath);
            command.Execute(null);
            return command.YDProxyCommandResult ? 0 : 1;
        }
    }
}
