/*
 * Locates the local drive folder under the roaming application data folder and splits cache paths
 * of the form root\folder\file into their parts. Each getter splits the path and rejects more than
 * three parts. It returns null when the part it wants is absent.
 */
using System;
using System.IO;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// ドライブのユーティリティクラス
    /// </summary>
    public class YDUtils
    {
        // キャッシュフォルダのパスのインデックス
        public const int CASH_FOLDER_PATH = 3;
        /// <summary>
        /// Index positions within a split cache path: 0 is the root, 1 the folder, 2 the file.
        /// CASH_FOLDER_PATH is the largest allowed part count.
        /// </summary>
        public const int CASH_FOLDER_PATH_ROOT_INDEX = 0;
        public const int CASH_FOLDER_PATH_FOLDER_INDEX = 1;
        public const int CASH_FOLDER_PATH_FILE_INDEX = 2;

        /// <summary>YDフォルダ</summary>
        private const string YD_FOLDER_PATH = "Obtato\\YD";

        /// <summary>
        /// Ydのフォルダのパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetYDFolderPath()
        {
            // The roaming application data folder plus "Obtato\YD", with no trailing separator.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), YD_FOLDER_PATH);
        }

        /// <summary>
        /// キャッシュフォルダ以下のパスからルートフォルダ名を取得する
        /// </summary>
        /// <param name="filePath">パス</param>
        /// <param name="isFullPath">パスがフルパスか</param>
        /// <returns></returns>
        public static string GetRootNameFromCachePath(string filePath, bool isFullPath = false)
        {
            // 分割する
            string[] pathes = SplitCachPath(filePath, isFullPath);

            // 固定で３つに分ける。
            if (pathes.Length == 0 || (CASH_FOLDER_PATH < pathes.Length))
            {
                // More than three parts means the path is deeper than the cache layout; for
                // example A\B\C\D gives null.
                return null;
            }

            // フォルダ名
            return pathes[CASH_FOLDER_PATH_ROOT_INDEX];
        }

        /// <summary>
        /// FolderPath取得
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="isFullPath"></param>
        /// <returns></returns>
        public static string GetFolderNameFromCachePath(string filepath, bool isFullPath)
        {
            // Needs two or three parts: A\B gives B, while A alone gives null.
            string[] pathes = SplitCachPath(filepath, isFullPath);
            if (pathes.Length <= CASH_FOLDER_PATH_FOLDER_INDEX || pathes.Length > CASH_FOLDER_PATH)
            {
                return null;
            }
            return pathes[CASH_FOLDER_PATH_FOLDER_INDEX];
        }

        /// <summary>
        /// FileName取得
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="isFullPath"></param>
        /// <returns></returns>
        public static string GetFileNameFromCachePath(string filepath, bool isFullPath)
        {
            // Only a three-part path has a file name: A\B\c.txt gives c.txt, while A\B gives null.
            string[] pathes = SplitCachPath(filepath, isFullPath);
            if (pathes.Length <= CASH_FOLDER_PATH_FILE_INDEX || pathes.Length > CASH_FOLDER_PATH)
            {
                return null;
            }
            return pathes[CASH_FOLDER_PATH_FILE_INDEX];
        }

        /// <summary>
        /// \で分割する
        /// </summary>
        /// <param name="filePath">分割するファイルパス</param>
        /// <param name="isFullPath">フルパスで分割するかどうか</param>
        /// <returns>分割されたストリングの配列</returns>
        private static string[] SplitCachPath(string filePath, bool isFullPath = false)
        {
            string splitPath;
            if (isFullPath)
            {
                // Removes every occurrence of the drive folder followed by a backslash, matching
                // case exactly. A full path outside that folder is split as it stands.
                splitPath = filePath.Replace(GetYDFolderPath() + @"\", @"");
            }
            else
            {
                splitPath = filePath;
            }
            // Splits only on backslashes; forward slashes stay inside a part.
            return splitPath.Split('\\');
        }
    }
}
