/*
 * Stores the drive's folder structure as a three-level tree: roots hold folders, and folders hold
 * files with versions and timestamps. It is persisted as XML in YDStruct.Dat and guarded by its
 * own named mutex. With no XmlRoot attribute, the serializer uses the type name as the root
 * element. Use follows the same order as the other drive files: Begin, ReadFile, edit Entries,
 * Commit, End. Its Begin and Commit failures report 73041 and 73051, distinct from YDInfo and
 * YDLockInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// ドライブ用の情報
    /// </summary>
    [Serializable]
    public class YDStruct : YDMutualExclusion
    {

        #region Propaty

        /// <summary>
        /// Mutex名
        /// </summary>
        private static readonly string MUTEX_NAME = "Obtato.Drive.Client.YDStruct";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string FILE_NAME = @"YDStruct.Dat";        

        /// <summary>
        /// エントリ
        /// </summary>
        public List<RootInfo> Entries;
        
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YDStruct() : base(MUTEX_NAME)
        {
            // Entries starts empty, so a missing file yields an empty tree.
            this.Entries = new List<RootInfo>();
        }

        /// <summary>
        /// YD構造の排他取得を行います。
        /// </summary>
        /// <exception cref="SeldeNoException"></exception>
        public void Begin(DelegateCancelCheck delegateCancelCheck = null)
        {
            // The optional cancel delegate is checked before each of the ten waits; running out of
            // waits throws 73041.
            if (!this.BeginTry(delegateCancelCheck))
            {
                throw new SeldeNoException(73041);
            }
        }

        /// <summary>
        /// Mutex名を取得する
        /// </summary>
        /// <returns></returns>
        protected override string GetMutexName()
        {
            // ReBegin relies on this name to reopen the structure mutex.
            return MUTEX_NAME;
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        public void ReadFile()
        {
            // The file name is appended directly, so the folder path needs a trailing separator.
            string filePath = DTYDCommon.GetYdFolderPath() + FILE_NAME;
            if (File.Exists(filePath))
            {
                //ファイルを開く
                string xmlString1 = string.Empty;
                using (StreamReader streamReader = new StreamReader(filePath, System.Text.Encoding.GetEncoding("UTF-8")))
                {
                    xmlString1 = streamReader.ReadToEnd();
                }

                //ファイルの読み込み
                try
                {
                    // A parse failure is ignored and keeps the current entries; success replaces
                    // the whole tree.
                    YDStruct info = DTYDCommon.XmlDeserialize<YDStruct>(xmlString1);
                    this.Entries = info.Entries;
                }
                catch
                {
                }
            }
        }
      
        /// <summary>
        /// コミットする
        /// </summary>
        public void Commit()
        {
            try
            {
                // Creates the storage folder, since the directory part of a separator-terminated
                // path is the folder itself.
                Directory.CreateDirectory(Path.GetDirectoryName(DTYDCommon.GetYdFolderPath()));
                string filePath = DTYDCommon.GetYdFolderPath() + FILE_NAME;

                string xmlString = DTYDCommon.XmlSerialize(this);

                // Every commit overwrites the file with the full serialized tree.
                using (StreamWriter streamWriter = new StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("UTF-8")))
                {
                    streamWriter.Write(xmlString);
                }
            }
            catch (Exception ex)
            {
                // Every failure here is reported as 73051 with the original exception inside.
                throw new SeldeNoException(73051, ex);
            }
        }

        #region ドライブのファイル一覧
        /// <summary>
        /// ルートフォルダ（ドライブ or 共有フォルダ）
        /// </summary>
        [Serializable]
        public class RootInfo
        {
            /// <summary>ファイルID</summary>
            public long FileID;
            /// <summary>フォルダ内のフォルダ一覧</summary>
            public List<FolderInfo> Folders;
            /// <summary>フォルダの名前</summary>
            public string Name = "";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public RootInfo()
            {
                // Folders starts empty, so a new root serializes with an empty folder list.
                this.Folders = new List<FolderInfo>();
            }
        }

        /// <summary>
        /// フォルダ情報
        /// </summary>
        [Serializable]
        public class FolderInfo
        {
            /// <summary>フォルダのID</summary>
            public long FileID;
            /// <summary>フォルダ内のファイル一覧</summary>
            public List<FileInfo> Files;
            /// <summary>フォルダの名前</summary>
            public string Name = "";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public FolderInfo()
            {
                // Each folder owns its file list. These are the nested YDStruct.FileInfo records,
                // not YDInfo.FileInfo; they keep the version as a string and start LastTimeStamp
                // at DateTime.MinValue.
                this.Files = new List<FileInfo>();
            }
        }

        /// <summary>
        /// ファイル情報
        /// </summary>
        [Serializable]
        public class FileInfo
        {
            /// <summary>ファイルID</summary>
            public long FileID;
            /// <summary>ファイルバージョン</summary>
            public string FileVersion = "";
            /// <summary>ファイルの名前</summary>
            public string FileName = "";
            /// <summary>最終タイムスタンプ</summary>
            public DateTime LastTimeStamp = DateTime.MinValue;
        }

        #endregion

    }
}
