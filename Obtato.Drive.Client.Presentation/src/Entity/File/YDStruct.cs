using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    /// <summary>
    /// 実ファイル構造定義
    /// </summary>
    [Serializable]
    public class YDStruct : YDMutualExclusion
    {
        /// <summary>
        ///YDStructファイルの相互排他名
        /// </summary>
        private const string MUTEX_NAME = "Obtato.Drive.Client.YDStruct";

        /// <summary>
        /// YDStructファイル名
        /// </summary>
        public const string FILE_NAME = "YDStruct.Dat";

        /// <summary>
        /// YDStructのルート
        /// </summary>
        public List<RootInfo> Entries;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YDStruct() : base(MUTEX_NAME)
        {
            // Deserialization replaces this list in ReadFile, so a fresh instance starts empty
            // rather than null.
            Entries = new List<RootInfo>();
        }

        /// <summary>
        /// YDStruct開始
        /// </summary>
        public void Begin()
        {
            // Begin must succeed before ReadFile or Commit; when the mutex cannot be taken it
            // throws MutexException instead of going on unguarded.
            if (!BeginTry())
            {
                throw new MutexException();
            }
        }

        /// <summary>
        /// ファイルから読み込み
        /// </summary>
        public void ReadFile()
        {
            // Any read failure, such as a missing or unreadable file, is swallowed, so Entries
            // keeps whatever it held before and a first run starts empty.
            try
            {
                var yds = FileUtility.Deserialize<YDStruct>(FileUtility.CombineWithYDPath(FILE_NAME));
                // Only Entries is copied from the loaded instance; the mutex state of this
                // instance is kept.
                Entries = yds.Entries;
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 確定
        /// </summary>
        public void Commit()
        {
            // Serialize reports failure by its return value, so a false result is turned into an
            // exception to stop the caller from thinking the change was saved.
            if (!FileUtility.Serialize(this, FileUtility.CombineWithYDPath(FILE_NAME)))
            {
                throw new System.Exception();
            }
        }
        
        /// <summary>
        /// 指定したフォルダを見つける
        /// </summary>
        /// <param name="isCommon">共通フォルダか？（プロダクト共通利用のフォルダか、マイフォルダか？）</param>
        /// <param name="rootFileId">プロダクトフォルダの場合：プロダクトのColibri上のファイルID</param>
        /// <param name="rootName">マイフォルダの場合：ユーザー名</param>
        /// <param name="folderFileId">見つけたいフォルダのID</param>
        /// <returns></returns>
        public FolderInfo FindFolder(bool isCommon, long rootFileId, string rootName, long folderFileId)
        {
            try
            {
                // Roots are keyed by the formed name, not by FileID, so lookups must use
                // RootFolderName to match what was stored.
                string cashRootName = RootFolderName(isCommon, rootFileId, rootName);
                // Single throws InvalidOperationException both when there is no match and when
                // there are duplicates, so either case returns null below.
                return Entries.Single(root => root.Name == cashRootName).Folders.Single(folder => folder.FileID == folderFileId);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// ルートフォルダ名を形成する
        /// </summary>
        /// <param name="isCommon">共通フォルダか？（プロダクト共通利用のフォルダか、マイフォルダか？）</param>
        /// <param name="rootFileId">プロダクトフォルダの場合：プロダクトのColibri上のファイルID</param>
        /// <param name="rootName">マイフォルダの場合：ユーザー名</param>
        /// <returns></returns>
        public static string RootFolderName(bool isCommon, long rootFileId, string rootName)
        {
            // Shared roots are named from the file ID and personal roots from the user name, e.g.
            // (true, 42, "x") gives "S_42" and (false, 42, "taro") gives "C_taro".
            return string.Format(isCommon ? "S_{0}" : "C_{0}", isCommon ? rootFileId.ToString() : rootName);
        }

        /// <summary>
        /// ルート
        /// </summary>
        [Serializable]
        public class RootInfo
        {
            /// <summary>
            /// 名前
            /// </summary>
            public string Name = "";

            /// <summary>
            /// ファイルID
            /// </summary>
            public long FileID;

            /// <summary>
            /// フォルダ
            /// </summary>
            public List<FolderInfo> Folders;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public RootInfo()
            {
                // The list is created here so a RootInfo built by the deserializer or by code
                // never has null Folders.
                Folders = new List<FolderInfo>();
            }
        }
        
        /// <summary>
        /// フォルダ
        /// </summary>
        [Serializable]
        public class FolderInfo
        {
            /// <summary>
            /// 名前
            /// </summary>
            public string Name = "";

            /// <summary>
            /// ファイルID
            /// </summary>
            public long FileID;

            /// <summary>
            /// ファイル
            /// </summary>
            public List<FileInfo> Files;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public FolderInfo()
            {
                // The list is created here so a FolderInfo never has null Files.
                Files = new List<FileInfo>();
            }
        }

        /// <summary>
        /// ファイル
        /// </summary>
        [Serializable]
        public class FileInfo
        {
            /// <summary>
            /// ファイルバージョン
            /// </summary>
            public string FileVersion = "";

            /// <summary>
            /// ファイルID
            /// </summary>
            public long FileID;

            /// <summary>
            /// サーバー上のファイル名
            /// </summary>
            public string FileName = "";

            /// <summary>
            /// 最終操作日時
            /// </summary>
            public DateTime LastTimeStamp = DateTime.MinValue;

        }

        /// <summary>
        /// YDStructのキャッシュ
        /// </summary>
        private sealed class YDStructCache
        {
            /// <summary>
            /// インスタンス
            /// </summary>
            public static readonly YDStructCache Instance = new YDStructCache();

            /// <summary>
            /// コンストラクタ
            /// </summary>
            private YDStructCache()
            {
            }

            /// <summary>
            /// キャッシュデータ
            /// </summary>
            public YDStruct Data { get; set; }
        }
    }
}
