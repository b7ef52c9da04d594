/*
 * Static helpers for installing a downloaded file. They replace the target with the temporary
 * download, check that a file exists and has the expected size, create a folder named after a
 * file, and unpack a zip next to itself after checking that every entry stays inside that folder.
 * The methods keep no shared state and work only on the paths they are given.
 */
using System;
using Ionic.Zip;
using System.IO;
using log4net;

namespace WebInstallerClient
{
    class FilePath
    {
        /// <summary>
        /// 一時ファイル(フルパスフォルダ付)を置き換え先(フォルダ含む)に置き換え
        /// 置き換え先にファイルがあれば削除
        /// </summary>
        /// <param name="tempflename">ダウンロードした一時ファイル</param>
        /// <param name="filename">コピー先</param>
        public static void MoveArchiveFolder(String tempflename, String filename)
        {
            log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName).InfoFormat("ファイル移動 移動元:{0} 移動先:{1}", tempflename, filename);
            
            //一時格納されているファイル名をモジュールIDに変更する前に、同じファイル名があったら消しとく
            FileInfo fi = new FileInfo(filename);
            // A read-only file would make Delete throw, so the attribute is cleared first.
            if (fi.Exists)
            {
                if ((fi.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    fi.Attributes = System.IO.FileAttributes.Normal;
                }
                fi.Delete();
            }

            // File.Move fails if the target already exists, which the deletion above prevents.
            System.IO.File.Move(tempflename, filename);
            // FileInfo caches its state, so Refresh is needed before Exists reports the moved
            // file.
            fi.Refresh();
            if (fi.Exists)
            {
                fi.Attributes = System.IO.FileAttributes.Normal;
            }
        }

        /// <summary>
        /// ダウンロードしたものかを確認する
        /// </summary>
        /// <param name="filepath">確認するファイルのパス</param>
        public static bool IsExistDownloadFile(String filepath)
        {
            return File.Exists(filepath);
        }

        /// <summary>
        /// ファイル名から拡張子を除いた名前のディレクトリを作成し、そのフルパスを返却
        /// </summary>
        /// <param name="directory">fileの存在するディレクトリ</param>
        /// <param name="filename">ディレクトリ名のもとになるファイル名</param>
        /// <returns>新しく作成したディレクトリ</returns>
        public static string CreateDirectory(String directory, String filename)
        {
            string extension = System.IO.Path.GetExtension(filename); // 拡張子
            // The directory is joined by plain concatenation, so it must end with a separator:
            // "C:\dl\" and "mod.zip" give "C:\dl\mod". A name with no extension is used whole.
            string dir = string.IsNullOrEmpty(extension) ? directory + filename : directory + filename.Replace(extension, string.Empty);
            if (dir != null & !System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            return dir;
        }	

        /// <summary>
        /// zipを解凍する
        /// </summary>
        public static void ExtractZip(String zipfilename)
        {
            string extractDir = Path.GetDirectoryName(zipfilename);
            using (ZipFile zip = ZipFile.Read(zipfilename))
            {
                // 展開先フォルダの外を指すエントリがあれば展開しない
                foreach (ZipEntry entry in zip)
                {
                    // Every entry is checked before any is extracted, so a single entry pointing
                    // outside the folder leaves nothing written.
                    if (!IsInsideDirectory(extractDir, entry.FileName))
                    {
                        throw new InvalidDataException("展開先フォルダ外のエントリ:" + entry.FileName);
                    }
                }
                // 存在する場合上書き
                foreach (ZipEntry entry in zip)
                {
                    // Entries are unpacked into the zip file's own folder, and existing files are
                    // replaced without asking.
                    entry.Extract(extractDir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        private static bool IsInsideDirectory(String baseDir, String entryName)
        {
            // An empty base directory means the current directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator keeps a sibling folder such as C:\dlx from passing the prefix
            // test for the root C:\dl.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // For example, root C:\dl\ with entry ../x.txt resolves to C:\x.txt and fails, while
            // sub/a.txt resolves to C:\dl\sub\a.txt and passes; case is ignored.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// ダウンロードファイルサイズを比較する
        /// </summary>
        public static bool CheckFileSize(String zipfilename, uint filesize){
            FileInfo fi = new FileInfo(zipfilename);
            // filesize is the expected byte count; FileInfo.Length throws if the file is missing.
            return (filesize == fi.Length);
        }

    }
}
