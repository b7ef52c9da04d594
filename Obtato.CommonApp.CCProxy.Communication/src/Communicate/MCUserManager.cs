using System;
using System.Collections.Generic;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.IO;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// マイコレ会員情報入出力クラス
    /// </summary>
    public class MCUserManager : IMCUserManager
    {
        /// <summary>
        /// データ
        /// </summary>
        private MCUser data;

        /// <summary>
        /// Xml読込オブジェクト
        /// </summary>
        private IRawXMLReader xmlReader;

        /// <summary>
        /// YDの共通情報ファイル(間借り)名称
        /// </summary>
        private static string ydUserFileName
        {
            get
            {
                return
                    Path.Combine(
                        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                         Resources.Folder_YDConfiguration),
                         Resources.FileName_Z003);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MCUserManager()
        {
            data = MCUser.Default;
            xmlReader = new RawXMLReader();
        }

        /// <summary>
        /// Obtato ID
        /// </summary>
        public string ObtatoID { get { return data.ObtatoID; } set { data.ObtatoID = value; } }

        /// <summary>
        /// パスワード保存フラグ
        /// </summary>
        public bool SavePassword { get { return data.SavePassword; } set { data.SavePassword = value; } }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get { return data.DecodedPassword; } set { data.DecodedPassword = value; } }

        #region [入力]

        /// <summary>
        /// データ読込
        /// </summary>
        public void Load()
        {
            try
            {

                // The local file takes priority. The other product's cache is read only when no
                // local file exists or loading fails.
                if (!File.Exists(MCUser.FileName)) //ローカルフォルダに保存ファイルがない場合
                {
                    // ydキャッシュ取得
                    MCUserExt.CopyTo(GetDataFromYD(), data);                
                    return;
                }

                MCUserExt.Load(data);

            }
            catch
            {
                //YDキャッシュ取得
                MCUserExt.CopyTo(GetDataFromYD(), data);
            }
                
        }

        /// <summary>
        /// YdのキャッシュからYayoiIDとパスワードを取得する
        /// </summary>
        private MCUser GetDataFromYD()
        {

            MCUser user = MCUser.Default;

            // When there is no cache file, the defaults are returned and there is no ID or
            // password.
            if (!File.Exists(ydUserFileName))
            {
                return user;

            }

            try
            {
                xmlReader.Setup(ydUserFileName);

                //ObtatoID取得
                user.ObtatoID = xmlReader.GetTagValue(Resources.Tag_MypageID);

                try
                {
                    //パスワード保存有無を取得
                    user.SavePassword =
                        xmlReader.GetAttribute(Resources.Tag_Mypage, Resources.Attr_IsSave) == Resources.Value_True ?
                        true : false;
                }
                catch
                {
                    // If the save flag cannot be read, it is treated as set, so a password is
                    // still looked for.
                    user.SavePassword = true;
                }
                if (user.SavePassword)
                {
                    //デコード済Password
                    MCUserExt.SetYDPassword(user,
                        xmlReader.GetTagValue(Resources.Tag_MypagePass));
                }
                
                return user;
            }
            catch
            {
                // Any read failure drops everything read so far and returns the defaults, never
                // partial data.
                return MCUser.Default;
            }

        }

        #endregion

        #region [出力]

        /// <summary>
        /// データ保存
        /// </summary>
        public void Save()
        {
            MCUserExt.Save(data);

        }

        #endregion
    }
}
