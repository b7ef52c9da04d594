/*
 * Holds login credentials and the authentication type in memory, while XML serialization writes
 * and reads only the password-save flag, as the "isSave" attribute; the other properties are
 * excluded by XmlIgnore.
 */
using System.Xml.Serialization;

namespace Obtato.Drive.Client.Model.Presentation
{
    public class AuthInfoBaseModel
    {
        /// <summary>
        /// 認証方式
        /// </summary>
        [XmlIgnore]
        public global::Obtato.Drive.Bussiness.Entity.Ex.EnumType.AuthenticationType AuthType { get; set; }

        /// <summary>
        /// ログインID
        /// </summary>
        [XmlIgnore]
        public string Id { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        [XmlIgnore]
        public string Password { get; set; }

        /// <summary>
        /// パスワード情報を保存するかどうか
        /// </summary>
        [XmlAttribute("isSave")]
        public bool IsSave
        {
            get
            {
                return _isSave;
            }
            set
            {
                _isSave = value;
            }
        }

        /// <summary>
        /// Starts as true, so a new instance, or XML without an isSave attribute, leaves saving
        /// enabled.
        /// </summary>
        private bool _isSave = true;

    }
}
