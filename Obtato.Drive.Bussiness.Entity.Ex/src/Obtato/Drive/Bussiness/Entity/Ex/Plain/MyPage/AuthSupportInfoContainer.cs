/*
 * Lets XmlSerializer read each repeated support_info child of support_info_list into
 * SupportInfoList, with XmlElement avoiding an extra wrapper level. The constructor starts the
 * list empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage
{
    [Serializable]
    [DataContract]
    public class AuthSupportInfoContainer
    {
        #region Constructor
        public AuthSupportInfoContainer()
        {
            this.SupportInfoList = new List<AuthSupportInfo>();
        }
        #endregion

        /// <summary>
        /// 認証画面に関する情報。 
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "support_info")]
        public List<AuthSupportInfo> SupportInfoList { get; set; }
    }
}
