/*
 * Packs one file into a zip written to a caller-supplied stream, and unpacks an archive into a
 * folder, reading and writing entry names as Shift_JIS. Before extracting, every entry's resolved
 * path is checked against the target folder, and an exception is thrown before any file is written
 * if one falls outside it.
 */
namespace Obtato.Drive.Client.Presentation
{
    using System;
    using System.Text;
    using Ionic.Zip;
    using System.IO;

    public class ZipUtils
    {
        /// <summary>
        /// ファイルのZip圧縮
        /// filePath 圧縮前のファイルの物理パス
        /// stream Zip圧縮後の出力先ストリーム
        /// </summary>
        public static Boolean CreateZip(String filePath, FileStream stream)
        {
            try
            {
                using (ZipFile zipArhive = new ZipFile(Encoding.GetEncoding("shift_jis")))
                {
                    zipArhive.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    // A value of -1 turns off DotNetZip's parallel deflate, so compression runs on
                    // one thread.
                    zipArhive.ParallelDeflateThreshold = -1;
                    // The empty directory path stores the file at the archive root under its own
                    // name.
                    zipArhive.AddFile(filePath, "");
                    zipArhive.Save(stream);
                }
            }
            catch
            {
                // Any failure, including one during Save, is reported as false instead of being
                // thrown.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ZIPfile of decompression
        /// </summary>
        /// <param name="zipName">zip ファイルのパス</param>
        /// <param name="folderName"> 展開パス</param>
        public static void ExtractZip(String zipName,String folderName)
        {
            string filePath = zipName;
            ReadOptions options = new ReadOptions();
            options.Encoding = Encoding.GetEncoding("shift_jis");
            using (ZipFile zf = ZipFile.Read(filePath, options))
            {
                string baseDir = Path.GetFullPath(String.IsNullOrEmpty(folderName) ? "." : folderName);
                // The trailing separator stops a sibling folder from passing the prefix check: a
                // target under C:\out2\ does not start with C:\out\.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                foreach (ZipEntry entry in zf)
                {
                    string target = Path.GetFullPath(Path.Combine(baseDir, entry.FileName));
                    if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Zip entry is outside of the extraction folder: " + entry.FileName);
                    }
                }
                zf.ExtractAll(folderName);
            }
            
        }
    }
}
