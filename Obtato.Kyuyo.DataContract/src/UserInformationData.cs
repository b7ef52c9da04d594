using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// ユーザ情報_開発担当者側管理情報
    /// </summary>
    [DataContract]
    public class UserInformationData
    {
        /// <summary>
        /// マイナンバー取り扱い可否
        /// </summary>
        [DataMember]
        public bool マイナンバー取り扱い可否 { get; set; }
    }
}
