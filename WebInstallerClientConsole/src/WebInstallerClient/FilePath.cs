/*
 * Static file helpers for a downloaded archive. They check that it exists and has the expected
 * byte count, move it from a temporary name over any existing target, make a work folder named
 * after it, and extract it beside itself. ExtractZip checks every entry's resolved path before
 * writing anything.
 */
using System;
using System.IO;
using Ionic.Zip;
using System.Reflection;
using log4net;

namespace WebInstallerClient
{
    class FilePath
    {
        /// <summary>
        /// ダウンロードしたモジュールを、移動します
        /// </summary>
        public static void MoveArchiveFolder(String tempflename, String filename)
        {
            ILog Log = LogManager.GetLogger(Assembly.GetExecutingAssembly().FullName);
            Log.InfoFormat("ファイル移動 移動元:{0} 移動先:{1}", tempflename, filename);

            //移動を1回目で成功させるために削除処理を行う。
            FileInfo fiTemp = new FileInfo(filename);
            // Deleting first lets File.Move succeed, since it fails when the target exists. A
            // read-only target would make Delete throw, so its attribute is cleared first.
            if (fiTemp.Exists)
            {
                //親が所有者権限フォルダの場合属性がReadOnlyの為、属性を変更する
                if ((fiTemp.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fiTemp.Attributes = FileAttributes.Normal;
                }
                fiTemp.Delete();
            }

            File.Move(tempflename, filename);

            // 属性情報を更新する
            fiTemp.Refresh();
            // FileInfo caches its state from before the delete and move, so the Refresh above is
            // needed for Exists to see the moved file.
            if (fiTemp.Exists)
            {
                // 権限を初期化する
                //  移動先のフォルダにアクセスした場合に字権限設定が異なる場合がある為。
                fiTemp.Attributes = FileAttributes.Normal;
            }
        }

        public static bool IsExistDownloadFile(String filepath)
        {
            return File.Exists(filepath);
        }

        /// <summary>
        /// 作業用ディレクトリ
        ///  ファイルから拡張子を取りディレクトリ名を作成する
        /// </summary>
        public static string CreateDirectory(string directory, string filename)
        {
            String extension = System.IO.Path.GetExtension(filename);
            // For example, directory "C:\work\" and "pkg.zip" give "C:\work\pkg". The directory
            // must already end with a separator, because plain concatenation is used.
            string work_directory = directory + filename.Replace(extension, String.Empty);
            if ((work_directory != null) & !System.IO.Directory.Exists(work_directory))
            {
                System.IO.Directory.CreateDirectory(work_directory);
            }
            return work_directory;
        }

        public static void ExtractZip(String zipfilename)
        {
            string extractDirectory = Path.GetFullPath(Path.GetDirectoryName(zipfilename));
            string extractPrefix = extractDirectory.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? extractDirectory
                : extractDirectory + Path.DirectorySeparatorChar;

            using (ZipFile zip = ZipFile.Read(zipfilename))
            {
                foreach (ZipEntry e in zip)
                {
                    string targetPath = Path.GetFullPath(Path.Combine(extractDirectory, e.FileName));
                    // An entry passes only if its full path lies under the zip's folder or equals
                    // the folder itself. The first entry that fails throws before any file is
                    // extracted.
                    if (!targetPath.StartsWith(extractPrefix, StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(targetPath.TrimEnd(Path.DirectorySeparatorChar), extractDirectory.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException(String.Format("展開先がフォルダ外です:{0}", e.FileName));
                    }
                }

                // This second pass runs only after all entries have passed, and it overwrites
                // existing files without prompting.
                foreach (ZipEntry e in zip)
                {
                    e.Extract(extractDirectory, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        public static bool CheckFileSize(String zipfilename, uint filesize)
        {
            FileInfo fi = new FileInfo(zipfilename);
            // The match must be exact: 2048 expected and 2047 bytes on disk returns false.
            return (filesize == fi.Length);
        }
    }
}
