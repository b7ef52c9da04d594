/*
 * Extracts a ZIP archive with DotNetZip, decoding entry names as code page 932, and returns the
 * image files found in the output folder afterwards.
 */
using System.Collections.Generic;
using System.Text;
using Ionic.Zip;

namespace Obtato.VoucherViewer.Common
{
    public class ZipUtil
    {
        private const int EndodeingCodeShiftJIS = 932;
        /// <summary>
        /// 指定したZIPファイルを指定したフォルダに解凍します
        /// </summary>
        /// <param name="source">圧縮元のフルパス</param>
        /// <param name="outputPath">解凍後のフォルダのフルパス</param>
        public static List<string> ExtractAll(string source, string outputPath)
        {
            // 文字コードを指定してzipファイルを読み込む
            using (var zip = new ZipFile(source, Encoding.GetEncoding(EndodeingCodeShiftJIS)))
            {
                // Entries are written straight into outputPath without their folders, so two
                // entries named a.jpg in different folders end up as one file, with one
                // overwriting the other.
                zip.FlattenFoldersOnExtract = true;

                // 第二引数を ExtractExistingFileAction.OverwriteSilently にすることで上書き保存を行う
                zip.ExtractAll(outputPath, ExtractExistingFileAction.OverwriteSilently);
            }
            return FileUtil.GetImageFiles(outputPath);
        }
    }
}
