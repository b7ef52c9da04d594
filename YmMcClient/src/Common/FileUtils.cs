/*
 * Turns file names into WPF icon images and provides small file helpers.
 * GetImageFromExtension(fileName, isSmall) first reads the DefaultIcon string from
 * FileAssocitationUtils.GetIconAssociation and extracts that icon from its module. If that gives
 * nothing, it finds the open command for the extension through the private GetExePath, reduces it
 * to an executable path with the private IsMatchFilePath, and asks the shell for that executable's
 * icon. Native icon and bitmap handles are released in finally blocks after their images are
 * created. The other members parse extensions, combine paths, clear the read-only attribute,
 * create self-deleting temporary files and compute an MD5 hash, mostly reporting failure as null
 * or false.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Byte = System.Byte;
using System.Security.Cryptography;
using Bitmap = System.Drawing.Bitmap;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.MessageCenter.Client.Common
{
    public class FileUtils
    {
        #region 拡張子アイコン

        #region ImageFolder

        /// <summary>
        /// フォルダのイメージを取得
        /// </summary>
        /// <param name="isSmall">小さいのか大きいのか</param>
        /// <returns>イメージ</returns>
        public static ImageSource GetImageFolder(bool isSmall)
        {
            // info is declared outside the try block so the finally block can destroy whatever
            // icon handle it received.
            NativeMethods.SHFILEINFO info = new NativeMethods.SHFILEINFO();

            try
            {
                IntPtr isEx = IntPtr.Zero;

                int count = 0;

                // SHGetFileInfo is called on an empty path with attribute value 0x10. The call is
                // repeated, at most 100 times, while it reports success with a positive return but
                // has not filled in an icon handle; a zero return or a handle ends the loop at
                // once.
                do
                {
                    if (isSmall)
                    {
                        isEx = NativeMethods.SHGetFileInfo(
                            "",
                            0x10,
                            ref info,
                            (uint)System.Runtime.InteropServices.Marshal.SizeOf(info),
                            NativeMethods.SHGFI_ICON | NativeMethods.SHGFI_SMALLICON
                        );
                    }
                    else
                    {
                        isEx = NativeMethods.SHGetFileInfo(
                            "",
                            0x10,
                            ref info,
                            (uint)System.Runtime.InteropServices.Marshal.SizeOf(info),
                            NativeMethods.SHGFI_ICON
                        );
                    }
                    count++;
                } while (info.hIcon == IntPtr.Zero && isEx.ToInt32() > 0 && count < 100);

                // An icon is accepted only when the call succeeded, the system icon index is above
                // zero and a handle is present, so an index of 0 yields null.
                if (isEx != IntPtr.Zero && info.iIcon > 0 && info.hIcon != IntPtr.Zero)
                {
                    // The bitmap source is cloned before the finally block destroys hIcon.
                    return Imaging.CreateBitmapSourceFromHIcon(
                             info.hIcon
                             , Int32Rect.Empty
                             , BitmapSizeOptions.FromEmptyOptions()).Clone();
                }
            }

            catch { }


            finally
            {
                // Runs on success, failure and exception, so the handle obtained here is destroyed
                // on every path.
                if (info.hIcon != IntPtr.Zero)
                    NativeMethods.DestroyIcon(info.hIcon);
            }

            // Null means no usable icon was found or an exception occurred.
            return null;
        }

        #endregion

        /// <summary>
        /// ファイル名からイメージを取得
        /// </summary>
        /// <param name="path">ファイル名</param>
        /// <param name="index">ファイルのインデックス</param>
        /// <param name="isSmall">大きさを指定</param>
        /// <returns>イメージ</returns>
        private static ImageSource GetImageFromExtension(string path, int index, bool isSmall)
        {
            // Reads an icon straight from a module or icon file at the given index. large ends up
            // holding whichever handle was chosen for the image.
            IntPtr large = IntPtr.Zero;
            IntPtr[] lrgs = new IntPtr[1];
            IntPtr[] smals = new IntPtr[1];

            try
            {
                // ExtractIconEx fills one large and one small handle for the icon at index, and a
                // positive return means icons were extracted.
                var ex = NativeMethods.ExtractIconEx(path, index, lrgs, smals, 1);
                if (ex.ToInt32() > 0)
                {
                    // isSmall picks which of the two handles becomes the image; the other one is
                    // only released.
                    large = isSmall ? smals[0] : lrgs[0];

                    if (large != IntPtr.Zero)
                    {
                        return Imaging.CreateBitmapSourceFromHIcon(large
                        , Int32Rect.Empty
                        , BitmapSizeOptions.FromEmptyOptions());
                    }
                }
            }
            catch { }
            finally
            {
                if (large != IntPtr.Zero)
                    NativeMethods.DestroyIcon(large);

                // Each unused handle is destroyed separately, and the comparison with large keeps
                // the chosen handle from being destroyed twice.
                if (lrgs[0] != IntPtr.Zero && lrgs[0] != large)
                    NativeMethods.DestroyIcon(lrgs[0]);

                if (smals[0] != IntPtr.Zero && smals[0] != large)
                    NativeMethods.DestroyIcon(smals[0]);
            }

            return null;
        }

        /// <summary>
        /// ファイル名からイメージを取得
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="isSmall">大きさを指定</param>
        /// <returns>イメージ</returns>
        public static ImageSource GetImageFromExtension(string fileName, bool isSmall)
        {
            string extension;
            // A name without an extension returns null at once, before any registry or shell work.
            if (!GetFileExtension(fileName, out extension))
                return null;

            // 変数の宣言
            ImageSource result = null;
            try
            {
                if (result == null)
                {
                    // ユーザーによるアイコン変更情報を取得する
                    object associatedIconApp = FileAssocitationUtils.GetIconAssociation(extension);
                    // GetIconAssociation returns an empty string rather than null on failure. An
                    // empty string splits into a single element and fails the count check below.
                    if (associatedIconApp != null)
                    {
                        //アイコンの変更情報が取得できた場合

                        String[] iconInfo = associatedIconApp.ToString().Split(',');
                        // The expected form is path,index. For example, C:\x\icons.dll,3 gives
                        // dllPath C:\x\icons.dll and index 3, while a string with no comma is
                        // skipped.
                        if (iconInfo.Count() > 1)
                        {
                            //アイコンの変更情報が設定されている場

                            //dllの場所を設定
                            string dllPath = iconInfo[0];
                            // A blank path, or an index that int.TryParse rejects, leaves result
                            // null for the next stage. Negative numbers pass TryParse and go to
                            // ExtractIconEx unchanged.
                            int dllIconIndex = 0;

                            //アイコンのindexを取得
                            if (!String.IsNullOrEmpty(dllPath.Trim()) && int.TryParse(iconInfo[1], out dllIconIndex))
                            {
                                result = GetImageFromExtension(dllPath.Trim(), dllIconIndex, isSmall);
                            }
                        }
                    }
                }

                // Second stage, used when the icon association produced nothing. GetExePath
                // returns a command line that may be quoted and carry arguments, and
                // IsMatchFilePath cuts it down to the executable path or to an empty string.
                if (result == null)
                {
                    // 関連付けされたアプリの実行ファイルパスを取得し、該当するアイコン情報を返す
                    object associatedPathApp = IsMatchFilePath(GetExePath(fileName));
                    if (!String.IsNullOrEmpty((string)associatedPathApp))
                    {
                        NativeMethods.SHFILEINFO info = new NativeMethods.SHFILEINFO();

                        try
                        {
                            IntPtr isex = IntPtr.Zero;

                            int count = 0;

                            do
                            {
                                if (isSmall)
                                {
                                    // Uses the same retry and acceptance rules as GetImageFolder,
                                    // applied to the executable path with attribute value 0.
                                    isex = NativeMethods.SHGetFileInfo((string)associatedPathApp
                                        , 0
                                        , ref info
                                        , (uint)System.Runtime.InteropServices.Marshal.SizeOf(info)
                                        , NativeMethods.SHGFI_ICON | NativeMethods.SHGFI_SMALLICON);
                                }
                                else
                                {
                                    isex = NativeMethods.SHGetFileInfo((string)associatedPathApp
                                        , 0
                                        , ref info
                                        , (uint)System.Runtime.InteropServices.Marshal.SizeOf(info)
                                        , NativeMethods.SHGFI_ICON);
                                }
                                count++;
                            } while (info.hIcon == IntPtr.Zero && isex.ToInt32() > 0 && count < 100);


                            if (isex != IntPtr.Zero && info.iIcon > 0 && info.hIcon != IntPtr.Zero)
                            {
                                result = Imaging.CreateBitmapSourceFromHIcon(
                                info.hIcon
                                , Int32Rect.Empty
                                , BitmapSizeOptions.FromEmptyOptions());
                            }
                        }
                        catch { 
                        
                        }

                        finally
                        {
                            // The handle is destroyed whether or not an image was made from it.
                            if (info.hIcon != IntPtr.Zero)
                                NativeMethods.DestroyIcon(info.hIcon);
                        }
                    }
                }
            }
            catch { 
            
            }
            // Null when neither the icon association nor the executable gave an icon, or when
            // anything threw.
            return result;
        }

        #endregion

        /// <summary>
        /// ファイルパスから拡張子部分を取得します
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <returns></returns>
        public static string GetFileExtension(string filepath)
        {
            // Everything from the last dot on is returned, so a.b.txt gives .txt and name. gives a
            // single dot. A dot only at index 0 (as in .config), no dot at all, or a blank string
            // gives null.
            if (!String.IsNullOrEmpty(filepath.Trim()))
            {
                int extensionindex = filepath.LastIndexOf('.');
                if (extensionindex > 0 && extensionindex < filepath.Length)
                    return filepath.Substring(extensionindex, filepath.Length - extensionindex);
            }
            return null;
        }

        /// <summary>
        /// ファイル名0.txtより、拡張子部分のみ取得します。格納先はextensionになります。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>true:取得成功</returns>
        /// <remarks>ファイルパスがファイル名のみの場合、
        /// .txtを拡張子とする(.net3.0仕様)</remarks>
        public static bool GetFileExtension(string filePath, out string extension)
        {
            extension = "";
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            // A string made only of whitespace counts as missing.
            if (string.IsNullOrEmpty(filePath.TrimEnd()))
            {
                return false;
            }

            // Trailing whitespace is trimmed first, so "report.TXT " yields .TXT with its case
            // kept. Both "name" and "name." yield an empty extension and return false.
            extension = System.IO.Path.GetExtension(filePath.TrimEnd());

            return !string.IsNullOrEmpty(extension);
        }

        #region GetExePath - 実行ファイルのパスを取得

        /// <summary>
        /// FilePathの結合
        /// </summary>
        /// <param name="paths">在り得るPath</param>
        /// <returns>結合後のパス</returns>
        public static string FilePathCombine(params string[] paths)
        {
            // The first element is taken as given, and each later element goes through
            // Path.Combine. For example, ("C:\a", "b", "c.txt") gives C:\a\b\c.txt, and a rooted
            // later element replaces everything before it. No arguments give an empty string.
            string ret = string.Empty;

            foreach (var s1 in paths)
            {
                // Leading empty elements leave ret empty, so the first non-empty element becomes
                // the starting point.
                if (ret == string.Empty)
                {
                    //まだパスが決まってないなら入れてやる
                    ret = s1;
                    continue;
                }
                ret = Path.Combine(ret, s1);
            }
            return ret;
        }

        /// <summary>
        /// ファイル名から対応プログラムのパスを取得
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>対応プログラムのパス</returns>
        private static string GetExePath(string fileName)
        {
            // The program name comes from the per-user Application value, or else from the
            // OpenWithList, and its command is read under HKCR Applications. If that gives
            // nothing, the extension's default ProgID is tried, then each ProgID listed under
            // openwithprogids. Most stages run in their own try block, so a failure in one still
            // lets the next run, and the first non-empty command line wins.
            string extension;
            if (!GetFileExtension(fileName, out extension))
                return "";

            // 変数の宣言
            string appPath = "";
            string assocApp = "";

            // 各ユーザ(HKEY_CURRENT_USER)にて、アソシエーションがされているか確認する
            try
            {
                using (var regKey = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}", extension)))
                {
                    if (regKey != null)
                    {
                        var value = regKey.GetValue("Application");
                        // A missing Application value leaves assocApp empty, so the OpenWithList
                        // stage runs.
                        assocApp = (value != null) ? (string)value : "";
                    }
                }
            }
            catch { }


            try
            {
                if (string.IsNullOrEmpty(assocApp))
                {
                    using (var regKey = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\OpenWithList", extension)))
                    {
                        if (regKey != null)
                        {
                            var value = regKey.GetValue("MRUList");
                            var mrulist = (value != null) ? (string)value : "";
                            // MRUList is a string of letters naming values in most-recent-first
                            // order. For "cab" the value c is read, and an empty list is skipped.
                            if (mrulist.Length > 0)
                            {
                                value = regKey.GetValue(mrulist.Substring(0, 1));
                                assocApp = (value != null) ? (string)value : "";
                            }
                        }
                    }
                }
            }
            catch { }

            try
            {
                // 各ユーザで、関連付けされたアプリ名と、そのパスが見つかった場合
                if (!string.IsNullOrEmpty(assocApp))
                {
                    // アプリケーションへのパス
                    using (var regKey = Registry.ClassesRoot.OpenSubKey(string.Format(@"Applications\{0}\shell\open\command", assocApp)))
                    {
                        if (regKey != null)
                        {
                            var value = regKey.GetValue("");
                            appPath = (value != null) ? (string)value : "";
                        }
                    }
                }
            }
            catch { }

            // A command found through the per-user program name ends the search here.
            if (!string.IsNullOrEmpty(appPath)) { return appPath; }

            try
            {
                // The default value of HKCR\<ext> is the ProgID, and the default value of its
                // shell\open\command key is the command line.
                using (var regKey = Registry.ClassesRoot.OpenSubKey(extension))
                {
                    if (regKey != null)
                    {
                        // OpenSubKey("拡張子")が取れた場合
                        // 拡張子変換前のファイル名を取得する
                        var value = regKey.GetValue("");
                        if (value != null && !String.IsNullOrEmpty((string)value))
                        {
                            using (var regKeyCommand = Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\shell\open\command", (string)value)))
                            {
                                if (regKeyCommand != null)
                                {
                                    // アプリケーションへのパス
                                    value = regKeyCommand.GetValue("");
                                    appPath = (value != null) ? (string)value : "";
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            if (!String.IsNullOrEmpty(appPath)) { return appPath; }

            var lstAssocApps = default(String[]);

            try
            {
                // Last resort: every value name under openwithprogids is treated as a ProgID and
                // tried in the order listed.
                using (var regKey = Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\openwithprogids", extension)))
                {
                    if (regKey != null)
                    {
                        lstAssocApps = regKey.GetValueNames();
                    }
                }
            }
            catch { }

            if (lstAssocApps != null)
            {
                foreach (String assocAppTmp in lstAssocApps)
                {
                    using (var regKey = Registry.ClassesRoot.OpenSubKey(assocAppTmp))
                    {
                        // A listed ProgID without its own key is skipped.
                        if (regKey == null) { continue; }

                        // AssocAppが取れた場合
                        // アプリケーションへのパス
                        using (var regKeyCommand = Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\shell\open\command", assocAppTmp)))
                        {
                            if (regKeyCommand != null)
                            {
                                var value = regKeyCommand.GetValue("");
                                appPath = (value != null) ? (string)value : "";
                            }
                        }
                        
                        // The first ProgID with a non-empty command ends the loop.
                        if (!String.IsNullOrEmpty(appPath)) { break; }
                    }
                }
            }

            // The result is never null, so callers can test it with IsNullOrEmpty or compare it
            // directly.
            return appPath ?? "";
        }

        #endregion

        /// <summary>
        /// 指定した文字列の中からファイルパス形式の文字列を抜き出します
        /// </summary>
        /// <param name="path"></param>
        private static string IsMatchFilePath(string path)
        {
            // nullの場合は判定しない
            if (string.IsNullOrEmpty(path))
            {
                // Null or empty input yields an empty result without running the pattern.
                return "";
            }
            // 無効な文字
            string invalidFile = new string(Path.GetInvalidFileNameChars());
            invalidFile = Regex.Escape(invalidFile);

            // 無効な文字の除外
            if (path.Contains(@""""))
            {
                //2つ以上入ってる場合はプロセスのパターンがあるので切り出し
                if (path.StartsWith(@"""") && path.Length - path.Replace(@"""", "").Length > 2)
                {
                    // With a leading quote and more than two quotes, the loop finds the first two
                    // quotes and leaves index just past the second. For "C:\Tools\a.exe" "%1" the
                    // quotes sit at 0 and 15, index becomes 16, and the substring keeps
                    // "C:\Tools\a.exe" while dropping the argument.
                    int q = 2;
                    int index = 0;
                    while (q > 0)
                    {
                        //最初のピッチは最初に切る中身の途中に「"」文字が必ず入るので次の切り出しの「"」を見つけたら終わり
                        index = path.IndexOf(@"""", index);
                        if (index < 0)
                        {
                            //もし見つからなくても実行ファイルチェックにまわすのでそのままで続行
                            break;
                        }
                        q--;
                        index++;//これで2のとき2個目の「"」だけ飛ばしている。
                    }
                    //ファイルに関連付けされているプログラムに渡されたパラメータを切り捨てる最後の「"」までとりだや
                    path = path.Substring(0, index);
                }
                else if (!path.StartsWith(@""""))
                {
                    //頭に「"」がないなら、中にパスの区切りで「"」が入ってるはずだからここで切る
                    path = path.Substring(0, path.IndexOf(@"""", 0));
                }

                // A path with exactly two quotes around it, such as "C:\a.exe", arrives here uncut
                // and only loses its quotes.
                path = path.Replace(@"""", "");
            }

            // Windowsのファイル形式にマッチするか
            string sepRep;
            sepRep = Regex.Escape(Path.DirectorySeparatorChar.ToString());
            // Uses the same pattern as FileAssocitationUtils.IsMatchFilePath: a drive or leading
            // separator, then separator-delimited segments with no invalid file name characters.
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
        /// 属性取得
        /// </summary>
        /// <remarks>取得できない場合はNullを返す</remarks>
        public static FileAttributes? GetFileAttributes(string path)
        {
            try
            {
                // Any failure, such as a missing file or a malformed path, becomes null instead of
                // an exception.
                return File.GetAttributes(path);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 読み取り専用属性を外す
        /// </summary>
        /// <param name="path"></param>
        public static bool RemoveReadonyAttribute(string path)
        {
            //読み取り専用属性を取り外す
            try
            {
                // Only the ReadOnly bit is cleared, and every other attribute is written back
                // unchanged. A file that is not read-only is left untouched and still reports
                // true.
                var attr = File.GetAttributes(path);
                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(path, attr & ~FileAttributes.ReadOnly);
                }
            }
            catch
            {
                // False means reading or writing the attributes threw.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通常は利用されることはないが、ハッシュ値が取得できなかった場合
        /// に必ず成功するように、テンポラリファイルを作成する
        /// <para>作成したファイルは、このアプリを終了時もしくはFileStreamのDisposeにて消去されます。</para>
        /// </summary>
        /// <returns></returns>
        public static FileStream GetTempStream(out Exception error)
        {
            error = null;
            try
            {
                // Path.GetTempPath ends with a separator, so this names the YD folder inside the
                // temp folder, which is created on demand.
                var folder = String.Format("{0}YD", Path.GetTempPath());
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // The random name avoids clashes and the buffer size is 1. DeleteOnClose removes
                // the file once the returned stream is closed or disposed, and the caller owns the
                // stream.
                return File.Create(
                    String.Format(@"{0}YD\{1}"
                    , Path.GetTempPath()
                    , Path.GetRandomFileName())
                    , 1
                    , FileOptions.DeleteOnClose);
            }
            catch (Exception ex)
            {
                // On failure the exception is handed back through error, and null is returned.
                error = ex;
                return null;
            }
        }

        #region ICON

        /// <summary>
        /// ファイル名からイメージを取得
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>イメージ</returns>
        public static System.Windows.Media.ImageSource GetIconFromTempPath(string fileName)
        {
            // An empty file named fileName is created in the temp YD folder, and
            // Icon.ExtractAssociatedIcon then reads the icon associated with that path.
            // DeleteOnClose removes the file when the using block ends. Exceptions are not caught
            // in this method.
            var folder = String.Format("{0}YD", Path.GetTempPath());
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            var tmppath = String.Format(@"{0}YD\{1}"
                    , Path.GetTempPath()
                    , fileName);

            using (File.Create(tmppath
                    , 1
                    , FileOptions.DeleteOnClose))
            {
                var ico = Icon.ExtractAssociatedIcon(tmppath);
                if (ico != null)
                {
                    // The icon is drawn into a GDI bitmap handle, which the finally block deletes
                    // after the bitmap source has been created from it.
                    IntPtr p = ico.ToBitmap().GetHbitmap();
                    try
                    {
                        return Imaging.CreateBitmapSourceFromHBitmap(p, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    }
                    finally
                    {
                        NativeMethods.DeleteObject(p);
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Bitmapクラスから、ImageSourceを取得します
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static ImageSource ConvertFromBitmap(Bitmap bitmap)
        {
            // The caller keeps ownership of bitmap. Only the HBITMAP created from it is freed
            // here, even when the conversion throws.
            IntPtr hbitmap = bitmap.GetHbitmap();
            ImageSource result = null;
            try
            {
                result = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        hbitmap,
                        IntPtr.Zero,
                        System.Windows.Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                NativeMethods.DeleteObject(hbitmap);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// ハッシュ値を取得する
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="md5">ハッシュ値</param>
        /// <returns></returns>
        public static bool TryGetFileHashCode(string filePath, out byte[] md5)
        {
            bool returnValue = false;
            md5 = null;

            try
            {
                // Hashes the whole file with MD5 over a read-only stream. md5 stays null and false
                // is returned if opening or reading fails.
                MD5CryptoServiceProvider md5CryptoServiceProvider = new MD5CryptoServiceProvider();
                using (FileStream sourceStream
                    = new FileStream(filePath,
                        FileMode.Open,
                        FileAccess.Read))
                {
                    md5 = md5CryptoServiceProvider.ComputeHash(sourceStream);
                }
                returnValue = true;
            }
            catch
            {
            }

            return returnValue;
        }
    }
}
