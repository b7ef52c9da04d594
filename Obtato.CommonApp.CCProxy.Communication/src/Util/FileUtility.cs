/*
 * Static file helpers that report failure instead of throwing: an MD5 hash of a file's bytes, a
 * temporary stream that deletes itself, and the extension of a path.
 */
using System.IO;
using System.Security.Cryptography;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public class
FileUtility
{
        public static bool
TryGetFileHashCode(string filePath, out byte[] md5)
        {
            bool
ret = false;
            // Any failure, such as a missing or locked file, leaves md5 null and returns false.
            md5 = null;
            try
            {
                MD5CryptoServiceProvider
md5CryptoServiceProvider = new MD5CryptoServiceProvider();
                using (FileStream
fileStream = new FileStream(filePath, FileMode.Open,
FileAccess.Read))
                {
                    md5 = md5CryptoServiceProvider.ComputeHash(fileStream);
                }
                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        public static FileStream
GetTempStream(out System.Exception error)
        {
            error = null;
            try
            {
                // Files go in a YD subfolder of the temp directory, which is created if it is
                // missing.
                string
tempPath = string.Format("{0}YD", Path.GetTempPath());
                // ディレクトリが存在しない場合は作成
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                // The caller owns the returned stream, and disposing it deletes the randomly named
                // file.
                return
File.Create(string.Format("{0}YD\\{1}", System.IO.Path.GetTempPath(),
Path.GetRandomFileName()),
                    1, //1byte (バッファはシステムが管理するのでこの値はどうでも良い)
                    FileOptions.DeleteOnClose //リソース開放時にファイルを削除する
                    );
            }
            catch
(System.Exception ex)
            {
                // Errors come back through the out parameter rather than being thrown.
                error = ex;
                return null;
            }
        }

        public static string
GetFileExtension(string filepath)
        {
            if
(!string.IsNullOrEmpty(filepath.Trim()))
            {
                int
index = filepath.LastIndexOf('.');
                // A dot at index 0, as in ".cfg", yields null, while for "a.txt" the dot is at 1
                // and the result is ".txt".
                if (index > 0 && index < filepath.Length)
                {
                    return
filepath.Substring(index, filepath.Length - index);
                }
            }
            return null;
        }
    }
}
