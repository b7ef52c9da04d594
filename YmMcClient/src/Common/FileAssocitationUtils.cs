/*
 * Looks up Windows file associations for an extension. Three public lookups go through
 * GetAssociation with the same flag and differ only in which string they request: the friendly
 * type name, the executable, or the default icon string. GetExePath reads the registry directly to
 * find the command line registered for opening a file of that type. IsMatchFilePath strips quotes
 * and keeps the leading part of a string that has the shape of an absolute Windows path. Registry
 * and shell failures are swallowed and produce an empty string.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Text.RegularExpressions;

namespace Obtato.MessageCenter.Client.Common
{
    /// <summary>
    /// ファイルの関連付けを扱うクラス
    /// </summary>
    public class FileAssocitationUtils
    {
        /// <summary>
        /// 拡張子で指定したファイルの情報を取得します。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="assocF"></param>
        /// <param name="assocStr"></param>
        /// <returns></returns>
        private static string GetAssociation(string value, NativeMethods.AssocF assocF, NativeMethods.AssocStr assocStr)
        {
            // The buffer holds 255 characters, and length passes that capacity into the call.
            // Callers pass NoTruncate, so a longer value makes the call fail and the method return
            // an empty string rather than a cut-off value.
            uint length = (uint)255;
            StringBuilder builder = new StringBuilder((int)length);
            try
            {
                // The verb "open" selects the command that the Executable query consults. Any
                // result other than S_OK, or an exception from the native call, ends in
                // string.Empty.
                if (NativeMethods.AssocQueryString(assocF, assocStr, value, "open", builder, ref length)
                    == NativeMethods.S_OK)
                    return builder.ToString();
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// 拡張子で指定したファイルの情報を取得します。
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetKindAssociation(string extension)
        {
            // Gives the shell's display name for the file type, or an empty string when the
            // extension has no association.
            return GetAssociation(extension, NativeMethods.AssocF.NoTruncate, NativeMethods.AssocStr.FriendlyDocName);
        }

        /// <summary>
        /// 拡張子で指定したファイルの関連付けされた実行ファイルの情報を取得します。
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetExecutableAssociation(string extension)
        {
            // Gives the program registered for the open verb of the extension, or an empty string.
            return GetAssociation(extension, NativeMethods.AssocF.NoTruncate, NativeMethods.AssocStr.Executable);
        }

        /// <summary>
        /// 拡張子で指定したファイルのアイコンの情報を取得します。
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetIconAssociation(string extension)
        {
            // The value is the default icon resource string, a file path followed by a comma and
            // an index, which FileUtils splits on the comma.
            return GetAssociation(extension, NativeMethods.AssocF.NoTruncate, NativeMethods.AssocStr.DEFAULTICON);
        }

        /// <summary>
        /// 無効な文字を除外 したパス文字列を返却
        /// </summary>
        /// <param name="path"></param>
        public static string IsMatchFilePath(string path)
        {
            // 無効な文字
            string invalidFile = new string(Path.GetInvalidFileNameChars());
            // The invalid file name characters are escaped so they can sit inside the negated
            // character class below. They include both directory separators and the colon, so each
            // matched segment stops at a separator.
            invalidFile = Regex.Escape(invalidFile);

            // 無効な文字の除外
            if (path.Contains(@""""))
            {
                // Every double quote is dropped, so "C:\Tools\a.exe" becomes C:\Tools\a.exe before
                // matching.
                path = path.Replace(@"""", "");
            }

            // Windowsのファイル形式にマッチするか
            string sepRep;
            sepRep = Regex.Escape(Path.DirectorySeparatorChar.ToString());
            // The pattern needs a drive letter and colon, or a leading separator, followed by one
            // or more separator-plus-name segments. IgnoreCase accepts either case of drive
            // letter. A relative path or a bare file name fails and yields an empty string.
            var match = Regex.Match(path,
                String.Format(@"^(?:[a-z]:|{1})(?:{1}[^{0}]+)+", invalidFile, sepRep),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (match.Success)
            {
                return match.Groups[0].Captures[0].Value;
            }
            return "";

        }

        /// <summary>
        /// ファイルの実行ファイルパスを取得
        /// </summary>
        /// <param name="fpath">ファイルのパス</param>
        /// <returns>対応プログラムのパス</returns>
        public static string GetExePath(string fpath)
        {
            // 拡張子を取得する
            string ext = Path.GetExtension(fpath);
            // Path.GetExtension already includes the dot when there is an extension. When there is
            // none it returns an empty string, and ext becomes just ".".
            if (!ext.StartsWith("."))
                ext = "." + ext;

            string appPath = "";
            string assocApp = "";

            RegistryKey regKey;

            // 各ユーザ(HKEY_CURRENT_USER)にて、アソシエーションがされているか確認する
            try
            {
                // First source is the per-user Explorer FileExts key for the extension, whose
                // Application value names a program chosen for it.
                regKey = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}", ext));
                if (regKey != null)
                {
                    assocApp = (string)regKey.GetValue("Application");
                    regKey.Close();
                }
                if (assocApp == "")
                {
                    // Fallback source is the OpenWithList key, where the first letter of MRUList
                    // names the value that holds a program name.
                    regKey = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\OpenWithList", ext));
                    if (regKey != null)
                    {
                        string mrulist = (string)regKey.GetValue("MRUList");
                        assocApp = (string)regKey.GetValue(mrulist.Substring(0, 1));
                        regKey.Close();
                    }
                }
            }
            catch { }
            try
            {
                // 実行アプリケーションが取得できた場合はそのパス、できなかった場合は通常の取得方法
                {
                    // アプリケーションへのパス
                    regKey = string.IsNullOrEmpty(assocApp) ? null : Registry.ClassesRoot.OpenSubKey(string.Format(@"Applications\{0}\shell\open\command", assocApp));
                    // The ProgID fallback below runs when no per-user program name was found
                    // or its command key is missing.
                    if (regKey != null)
                    {
                        // The default value of the command key is a full command line, commonly a
                        // quoted executable followed by arguments, not a bare path.
                        appPath = (string)regKey.GetValue("");
                        regKey.Close();
                    }
                    else
                    {
                        // 出来なかった場合はアプリケーションパスを通常の取得方法
                        regKey = Registry.ClassesRoot.OpenSubKey(ext);
                        if (regKey != null)
                        {
                            // The default value of HKEY_CLASSES_ROOT\<ext> is the ProgID, whose
                            // shell\open\command key holds the command line.
                            string AssocApp = (string)regKey.GetValue("");
                            regKey.Close();
                            RegistryKey regAssocAppKey = Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\shell\open\command", AssocApp));
                            if (regAssocAppKey != null)
                            {
                                appPath = (string)regAssocAppKey.GetValue("");
                                regAssocAppKey.Close();
                            }
                        }
                    }
                }
            }
            catch { }
            // Empty when no stage found a command.
            return appPath;
        }
    }
}
