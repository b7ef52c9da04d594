/*
 * Login entry stored in the user file. MypageID and MypagePass are aliases for the base class's Id
 * and Password, and only MypagePassCrypt carries the password into XML, encrypting it on write and
 * decrypting it on read.
 */
#region using
using System;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using System.Xml.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

#endregion

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    /// <summary>
    /// ユーザ情報ユーザ情報
    /// フォーム上SystemIDを使っているわけではなく、ObtatoIDを使っている。
    /// サーバから返ってくるので、とりあえずもらったIDを格納している。
    /// </summary>
    [Serializable]
    public class Mypage : AuthInfoBaseModel
    {
        /// <summary>
        /// MypageID
        /// </summary>
        [XmlElement("MypageID")]
        public string MypageID
        {
            get { return Id; }
            set { Id = value; }
        }
        /// <summary>
        /// ユーザーのパスワード
        /// </summary>
        [XmlIgnore]
        public string MypagePass
        {
            get { return Password; }
            set { Password = value; }
        }

        /// <summary>
        /// ユーザーのパスワード
        /// </summary>
        [XmlElement("MypagePass")]
        public string MypagePassCrypt
        {
            get
            {
                // When IsSave is false, the encrypted DUMMY_PASSWORD constant is written instead
                // of the real password.
                if (IsSave)
                {
                    return RijndaelManaged.GetInstance.EncryptString(MypagePass);
                }
                return RijndaelManaged.GetInstance.EncryptString(ConstDefinitions.DUMMY_PASSWORD);
            }
            set
            {
                MypagePass = RijndaelManaged.GetInstance.DecryptString(value);
            }
        }

        /// <summary>
        /// ユーザー情報が空データかどうか
        /// </summary>
        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                // An entry counts as empty only when both the ID and the password are null or
                // empty; YDUserFile relies on this in IsEmptyData.
                if (string.IsNullOrEmpty(MypageID) && string.IsNullOrEmpty(MypagePass))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Mypage()
        {
            // Every new or deserialized instance is tagged with this authentication type.
            AuthType = AuthenticationType.ObtatoId;
        }
    }
}
