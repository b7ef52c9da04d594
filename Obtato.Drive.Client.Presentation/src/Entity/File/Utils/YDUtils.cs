/*
 * Helpers for local cache paths and file trees. The three Get...FromCachePath methods cut a path
 * into root, folder and file segments, first stripping the FileUtility.YDFolderPath prefix when
 * given a full path, and return null unless the path has the expected number of segments.
 * CreateOpenFileTempInfoNode walks a model's Parent chain upward to build a single-branch
 * YDInfo.FileInfo tree, converting each model with GetFileInfoFromModel.
 */
#region using
using System;
using System.IO;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
#endregion

namespace Obtato.Drive.Client.Presentation.Entity.File.Utils
{
    /// <summary>
    /// YD独自で行う処理。
    /// </summary>
    public class YDUtils
    {
        /// <summary>
        /// ファイルパスからルート名を抽出
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="isFullPath">絶対パスならtrue</param>
        /// <returns></returns>
        public static string GetRootNameFromCachePath(string filepath, bool isFullPath)
        {
            string[] results = SplitCachPath(filepath, isFullPath);
            // Split always returns at least one element, so the root is returned for any path of
            // one to three segments, while four or more give null. Example: S_5\Docs\a.txt gives
            // S_5.
            if (results.Length <= 0 || results.Length > 3) return null;
            return results[0];
        }

        /// <summary>
        /// ファイルパスからフォルダ名を抽出
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="isFullPath">絶対パスならtrue</param>
        /// <returns></returns>
        public static string GetFolderNameFromCachePath(string filepath, bool isFullPath)
        {
            string[] results = SplitCachPath(filepath, isFullPath);
            // Needs two or three segments: S_5\Docs gives Docs, and a single segment gives null.
            if (results.Length <= 1 || results.Length > 3) return null;
            return results[1];
        }

        /// <summary>
        /// ファイルパスからファイル名を抽出
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="isFullPath">絶対パスならtrue</param>
        /// <returns></returns>
        public static string GetFileNameFromCachePath(string filepath, bool isFullPath)
        {
            string[] results = SplitCachPath(filepath, isFullPath);
            // Only an exact three-segment path such as S_5\Docs\a.txt yields a file name, here
            // a.txt.
            if (results.Length <= 2 || results.Length > 3) return null;
            return results[2];
        }

        /// <summary>
        /// ファイルパスを区切り文字で分割
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="isFullPath">絶対パスならtrue</param>
        /// <returns></returns>
        private static string[] SplitCachPath(string filepath, bool isFullPath)
        {
            string path;
            if (isFullPath)
            {
                path = GetFilepathFromCashFolder(filepath);
            }
            else
            {
                path = filepath;
            }

            // Splits on backslash only, so a path using forward slashes stays a single segment.
            return path.Split('\\');
        }
        
        /// <summary>
        /// キャッシュフォルダを含む絶対パスから相対パスを抽出
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <returns></returns>
        private static string GetFilepathFromCashFolder(string filepath)
        {
            // Replace removes every occurrence of the folder prefix plus a backslash. A path
            // outside that folder comes back unchanged and is then split as a whole.
            return filepath.Replace(FileUtility.YDFolderPath + "\\", "");
        }

        /// <summary>
        /// 開いているフォルダのフォルダ構造をツリー構造で返す。
        /// </summary>
        /// <param name="targetDirectory">開いているフォルダのModel</param>
        /// <returns></returns>
        public static YDInfo.FileInfo CreateOpenFileTempInfoNode(FileInfoBaseModel targetDirectory)
        {
            return CreateOpenFileTempInfoNode(targetDirectory, null);
        }

        /// <summary>
        /// 開いているフォルダのフォルダ構造をツリー構造で返す。
        /// </summary>
        /// <param name="targetDirectory">開いているフォルダのModel</param>
        /// <param name="openNode">作成済みの子ノード</param>
        /// <returns></returns>
        protected static YDInfo.FileInfo CreateOpenFileTempInfoNode(FileInfoBaseModel targetDirectory, YDInfo.FileInfo openNode)
        {

            // Recursion stops at the model without a parent. When the public overload is called on
            // such a model, the result is null because no node has been built yet.
            if (targetDirectory.Parent == null) return openNode;

            YDInfo.FileInfo node = null;
            if (openNode == null)
            {
                node = GetFileInfoFromModel(targetDirectory.Parent);
                node.Children.Add(GetFileInfoFromModel(targetDirectory));
            }
            else
            {
                node = GetFileInfoFromModel(targetDirectory.Parent);
                node.Children.Add(openNode);
            }

            // Example: for a chain Root > A > B starting at B, the first call builds A with child
            // B, the next wraps that in Root, and the last returns the Root node. Each level
            // therefore gains exactly one added child on the path down to B.
            return CreateOpenFileTempInfoNode(targetDirectory.Parent, node);
        }

        /// <summary>
        /// ModelのFileInfoからYDInfoのFileInfoを返します。
        /// </summary>
        /// <param name="targetFile">元となるModelのFileInfo</param>
        /// <returns></returns>
        public static YDInfo.FileInfo GetFileInfoFromModel(FileInfoBaseModel targetFile)
        {
            var info = new YDInfo.FileInfo();

            info.FileId = targetFile.FileId;
            info.ParentId = targetFile.ParentId;
            info.FileName = targetFile.FileName;
            // FileAttribute is converted with ToByte, FullPath comes from FullPathFromRoot, and no
            // children are added here.
            info.FileAttribute = targetFile.FileAttribute.ToByte();
            info.FileVersion = targetFile.FileVersion;
            info.FullPath = targetFile.FullPathFromRoot;

            return info;
        }
    }
}
