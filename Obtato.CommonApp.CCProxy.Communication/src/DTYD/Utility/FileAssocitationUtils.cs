/*
 * Wraps shell file association lookups for an extension and extracts file paths from command
 * strings. The three public Get…Association methods share GetAssociation, which asks
 * AssocQueryString about the "open" verb. It returns a friendly type name, an executable or a
 * default icon string, or "" on failure. GetExePath reads the per-user Explorer choice for an
 * extension, then the class registration under HKEY_CLASSES_ROOT, and returns the raw open
 * command. IsMatchFilePath cuts a rooted path out of such a string. All members are static and
 * keep no state.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// 拡張子からファイル優先関連付け情報の取得
    /// </summary>
    public class FileAssocitationUtils
    {
        /// <summary>
        /// ファイル関連付け情報の取得
        /// </summary>
        /// <param name="value">拡張子</param>
        /// <param name="assocF">Assaucaitation Flags</param>
        /// <param name="assocStr">Assaucaitation String</param>
        /// <returns>ファイル情報</returns>
        private static string GetAssociation(string value, NativeMethods.AssocF assocF, NativeMethods.AssocStr assocStr)
        {
            // The buffer holds 255 characters, and its size is passed by reference. A zero HRESULT
            // returns the buffer text; any other result, or an exception, returns "".
            var assocsize = 255u;
            var assoc = new StringBuilder((int)assocsize);

            try
            {
                if (NativeMethods.AssocQueryString(assocF, assocStr, value, "open", assoc, ref assocsize) == 0)
                {
                    return assoc.ToString();
                }
            }
            catch { }
            return String.Empty;
        }

        /// <summary>
        /// ファイル型情報の取得
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <returns>ファイル型情報</returns>
        public static string GetKindAssociation(string extension)
        {
            return GetAssociation(extension, NativeMethods.AssocF.NoTruncate, NativeMethods.AssocStr.FriendlyDocName);
        }

        /// <summary>
        /// ファイルに優先関連付ける実行ファイル情報の取得
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <returns>ファイル使う実行ファイル情報</returns>
        public static string GetExecutableAssociation(string extension)
        {
            return GetAssociation(extension, NativeMethods.AssocF.NoTruncate, NativeMethods.AssocStr.Executable);
        }

        /// <summary>
        /// ファイルに優先関連付けるアイコン情報の取得
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <returns>アイコン情報</returns>
        public static string GetIconAssociation(string extension)
        {
            return GetAssociation(extension, NativeMethods.AssocF.NoTruncate, NativeMethods.AssocStr.DEFAULTICON);
        }

        /// <summary>
        /// 文字列からファイル
        /// </summary>
        /// <param name="path">file path</param>
        /// <returns>マッチしたらpath,０・"【"」が「】」の間</returns>
        public static string IsMatchFilePath(string path)
        {
            // The invalid file name characters are escaped so they can sit inside a regex
            // character class.
            var invalidFilenameChars = new string(Path.GetInvalidFileNameChars());
            invalidFilenameChars = Regex.Escape(invalidFilenameChars); // エスケープしとかへんとあかん
            // Quotes are removed everywhere, not only at the ends, so a quoted path matches like
            // an unquoted one.
            if (path.Contains("\""))
            {
                path = path.Replace("\"", "");
            }
            var ds = Regex.Escape(Path.DirectorySeparatorChar.ToString()); // PathUtil.DSといっしょ "\"
            // The pattern needs a drive such as C:, or a leading backslash, followed by one or
            // more backslash-separated segments of valid file name characters. The match stops at
            // the first invalid character, such as a slash or a second colon. For example,
            // "C:\App\app.exe" with its quotes gives C:\App\app.exe. Text that starts without a
            // drive or a backslash gives "".
            var match = Regex.Match(path, string.Format(@"^(?:[a-z]:|{1})(?:{1}[^{0}]+)+", invalidFilenameChars, ds), RegexOptions.IgnoreCase);
            if (match.Success)
            {
                return match.Groups[0].Captures[0].Value;
            }

            return "";
        }

        /// <summary>
        /// ファイル優先関連付けの実行ファイルパスを取る
        /// </summary>
        /// <param name="fpath">ファイルパス</param>
        /// <returns>実行ファイルパス</returns>
        public static string GetExePath(string fpath)
        {
            var ext = Path.GetExtension(fpath);
            if (ext.Substring(0, 1) != ".")
            {
                ext = "." + ext;
            }

            var exepath = "";
            var progid = "";
            Microsoft.Win32.RegistryKey regkey;

            try
            {
                // The per-user Explorer FileExts key is read first; its Application value names
                // the program chosen for the extension.
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}", ext));
                if (regkey != null)
                {
                    progid = (string)regkey.GetValue("Application");
                    regkey.Close();
                }

                // The OpenWithList is read only while progid is still "", that is, when the
                // FileExts key is absent or Application is empty. The first letter of its MRUList
                // names the value holding the most recently used program.
                if (progid == "")
                {
                    regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\OpenWithList", ext));
                    if (regkey != null)
                    {
                        var mru = (string)regkey.GetValue("MRUList");
                        progid = (string)regkey.GetValue(mru.Substring(0, 1));
                        regkey.Close();
                    }
                }
            }
            catch { }

            try
            {
                {
                    // A program found for the user is looked up under HKCR\Applications. If there
                    // is none, or it is not registered there, the extension's default ProgID under
                    // HKCR is followed to its shell\open\command key.
                    regkey = string.IsNullOrEmpty(progid) ? null : Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                        string.Format(@"Applications\{0}\shell\open\command", progid));
                    if (regkey != null)
                    {
                        // The default value of the command key is returned as stored, so it may
                        // still carry quotes and arguments.
                        exepath = (string)regkey.GetValue("");
                        regkey.Close();
                    }
                    else
                    {
                        regkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
                        if (regkey != null)
                        {
                            var t = (string)regkey.GetValue("");
                            regkey.Close();
                            var subkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                                string.Format(@"{0}\shell\open\command", t));
                            if (subkey != null)
                            {
                                exepath = (string)subkey.GetValue("");
                                subkey.Close();
                            }
                        }
                    }
                }
            }
            catch { }

            // Exceptions in either block are swallowed, so the result is "" or whatever was read
            // before the failure.
            return exepath;
        }
    }
}
