/*
 * Persists the list of Mypage login entries to the YDUser.Dat file through FileUtility. The file
 * is kept with at least one entry: SaveFile writes a blank placeholder when the list would
 * otherwise be empty and then strips blanks from memory again. LoadAndReinitializeFile rebuilds
 * the file when loading fails or yields no entries. SetDummyMyPage replaces the contents with a
 * single dummy entry, and NormarizationDummyPassword clears the passwords of entries not marked
 * for saving.
 */
#region using
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;
#endregion

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    /// <summary>
    /// ユーザー情報のクラス
    /// </summary>
    [Serializable]
    [XmlRoot("LoginUser")]
    public class YDUserFile
    {
        #region フィールドプロパティ
        /// <summary>
        /// 一時的にサーバ側からくるようになるまで、yd側で格納しておくユーザー情報
        /// </summary>
        [XmlElement("Mypage")]
        public List<Mypage> Mypage { get; set; }

        /// <summary>
        /// YDフォルダパス
        /// </summary>
        private static readonly string YD_FOLDER_PATH = @"Obtato\YD";

        /// <summary>
        /// ファイル名
        /// </summary>
        private static readonly string YDUSERFILE_NAME = @"YDUser.Dat";

        /// <summary>
        /// YDフォルダパス
        /// </summary>
        private static readonly string YDFolderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), YD_FOLDER_PATH);
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YDUserFile()
        {
            Mypage = new List<Mypage>();
        }
        #endregion
        #region publicメソッド
        /// <summary>
        /// ファイルの存在をチェック
        /// </summary>
        /// <returns></returns>
        public static bool IsFileExists()
        {
            // Checks the full path built from the application-data folder and YD_FOLDER_PATH,
            // whereas LoadFile and SaveFile pass only the file name to FileUtility.
            return System.IO.File.Exists(System.IO.Path.Combine(YDFolderPath, YDUSERFILE_NAME));
        }
        /// <summary>
        /// 一時的にサーバ側から流れてくるようになるまで、yd側で格納しておくユーザー情報
        /// </summary>
        /// <returns></returns>
        public static YDUserFile LoadAndReinitializeFile()
        {
            var ydUserFile = LoadFile();
            // IsValid and IsEmptyData both return false for a null or empty list, so the condition
            // reduces to this: reinitialize when loading returns null or the list has no entries.
            // Any non-empty list is kept as is.
            if (ydUserFile == null || (!ydUserFile.IsValid() && !ydUserFile.IsEmptyData()))
            {
                ydUserFile = ReinitializeFile();
            }

            return ydUserFile;
        }
        

        /// <summary>
        ///ダミーデータ クラウド上でのマルチログインチェック時に利用
        /// </summary>
        /// <returns></returns>
        private static string DummyObtatoId 
        {
            get 
            {
                return "DummyObtatoID";
            }
        }

        /// <summary>
        ///ダミーのパスワード クラウド上でのマルチログインチェック時に利用
        /// </summary>
        /// <returns></returns>
        private static string DummyPassword
        {
            get
            {
                return ConstDefinitions.DUMMY_PASSWORD;
            }
        }

        /// <summary>
        ///ダミーデータをセット クラウド上でのマルチログインチェック時に利用 ファイルは1行のみに変更 
        /// </summary>
        public void SetDummyMyPage()
        {
            Mypage.Clear();
            // MypagePass equals DUMMY_PASSWORD, and MypagePassCrypt writes that same constant when
            // IsSave is false, so the saved entry holds the encrypted dummy password either way.
            Mypage.Add(new Mypage() { MypageID = DummyObtatoId, MypagePass = DummyPassword });
            SaveFile();
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// ファイルが壊れていた場合に再初期化
        /// </summary>
        /// <returns></returns>
        private static YDUserFile ReinitializeFile()
        {
            // Trace: SaveFile's first normalization removes the blank entry added here, then
            // re-adds it as the placeholder, writes it and removes it again. The file therefore
            // holds one blank entry while the returned object has an empty list.
            DeleteFile();
            var ydUserFile = new YDUserFile();
            ydUserFile.Mypage = new List<Mypage>() { new Mypage() { MypageID = "", MypagePass = "" } };
            ydUserFile.SaveFile();
            return ydUserFile;
        }

        /// <summary>
        /// ファイルの削除
        /// </summary>
        private static void DeleteFile()
        {
            if (IsFileExists())
            {
                System.IO.File.Delete(System.IO.Path.Combine(YDFolderPath, YDUSERFILE_NAME));
            }
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <returns></returns>
        private static YDUserFile LoadFile()
        {
            return FileUtility.Deserialize<YDUserFile>(YDUSERFILE_NAME);
        }
        /// <summary>
        /// インスタンス作成
        /// </summary>
        public void Initialize()
        {
            FileUtility.Initialize<YDUserFile>(this);
        }

        /// <summary>
        /// パスワードを正規化する
        /// </summary>
        public void NormarizationDummyPassword()
        {
            // Runs before NormalizeEmptyData, so an unsaved entry left with neither ID nor
            // password is removed as well.
            Mypage.ForEach(n =>
            {
                if (!n.IsSave)
                {
                    // 保存チェックしていなかったら、ユーザ情報のパスワードを空文字にする
                    n.MypagePass = "";
                }
            });

            NormalizeEmptyData();
        }

        /// <summary>
        /// 空項目のみで構成されているか
        /// </summary>
        /// <returns></returns>
        public bool IsEmptyData()
        {
            if (this.Mypage == null || this.Mypage.Count == 0)
            {
                // A null or empty list does not count as empty data; only a non-empty list whose
                // every entry has a blank ID and password does.
                return false;
            }

            return this.Mypage.All(n => n.IsEmpty);
        }

        /// <summary>
        /// データが正しい状態か
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            if (this.Mypage == null || this.Mypage.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユーザ情報ファイルを保存
        /// </summary>
        public void SaveFile()
        {
            // The order matters: blanks are dropped, a single blank placeholder is added if
            // nothing remains so the written list is never empty, and blanks are dropped again
            // afterwards. Example: entries A and a blank one write only A and leave A in memory.
            NormalizeEmptyData();
            if (this.Mypage == null || this.Mypage.Count == 0)
            {
                this.Mypage = new List<Mypage>() { new Mypage() { MypageID = "", MypagePass = "" } };
            }

            FileUtility.Serialize(this, YDUSERFILE_NAME);
            NormalizeEmptyData();
        }

        /// <summary>
        /// 空のデータを削除する
        /// </summary>
        private void NormalizeEmptyData()
        {
            if (this.Mypage != null && this.Mypage.Count > 0)
            {
                // Iterates backwards so that RemoveAt does not shift entries still to be checked.
                for (var i = this.Mypage.Count - 1; i >= 0; i--)
                {
                    if (string.IsNullOrEmpty(this.Mypage[i].MypageID) && string.IsNullOrEmpty(this.Mypage[i].MypagePass))
                    {
                        this.Mypage.RemoveAt(i);
                    }
                }
            }
        }
        #endregion
    }
}
