/*
 * Maps a cust XML document carrying an authentication result, error details, a password expiration
 * and a list of support entries. XmlSerializer matches the fixed element names exactly, and they
 * mix underscores with a hyphen. The members from UserKey to AdminMenuList are marked XmlIgnore,
 * so they never appear in the XML. Those members travel only through DataContract serialization
 * and are set separately from the XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "cust")]
    public class AuthObtatoDriveInfo
    {
        #region Constructor
        public AuthObtatoDriveInfo()
        {
            // Creating the container here lets SupportList return an empty list on a fresh object.
            // AdminMenuList gets no such default and stays null until it is assigned.
            this.SupportListContainer = new AuthSupportInfoContainer();
        }
        #endregion

        /// <summary>
        /// 認証ID。
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "id")]
        public String AuthID { get; set; }

        /// <summary>
        /// 認証結果。
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "auth_result")]
        public String AuthResult { get; set; }

        /// <summary>
        /// エラーコード。
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "error_code")]
        public String ErrorCode { get; set; }

        /// <summary>
        /// エラーメッセージ。
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "error-message")]
        public String ErrorMessage { get; set; }

        /// <summary>
        /// パスワード有効期限。
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "password_expiration")]
        public String Expiration { get; set; }

        /// <summary>
        /// 認証画面に関する情報。 
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "support_info_list")]
        public AuthSupportInfoContainer SupportListContainer { get; set; }

        /// <summary>
        /// 認証画面に関する情報。 
        /// </summary>
        [XmlIgnore]
        public List<AuthSupportInfo> SupportList
        {
            get
            {
                // Reads through the container, so this access throws NullReferenceException if
                // SupportListContainer has been set to null.
                return this.SupportListContainer.SupportInfoList;
            }
        }

        /// <summary>
        /// UserKey
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public Int64 UserKey { get; set; }

        /// <summary>
        /// RoleCode
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public String RoleCode { get; set; }

        /// <summary>
        /// RoleName
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public String RoleName { get; set; }

        /// <summary>
        /// AdminMenuList
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public List<AdminMenu> AdminMenuList { get; set; }
    }
}
