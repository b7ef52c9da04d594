/*
 * Declares the data contracts for the user-registration request. URRequestDto is the outer
 * envelope carrying a public key and an encrypted payload; UserRegistrationRequestDto holds the
 * registration fields themselves, with a nested BnsGrp for representative, address, phone and
 * contact fields and an Enquete holding a code and a Questions array. Every member uses
 * EmitDefaultValue = false, so properties left null are omitted from the serialized output.
 */
using System.Runtime.Serialization;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Suggestion;
using Obtato.UserRegistration.Common;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    /// <summary>
    /// Outer request body: public_key and data are written in that order, and either is omitted
    /// when null.
    /// </summary>
    [DataContract]
    public class URRequestDto
    {
        #region パブリックメンバー

        /// <summary>
        /// 暗号化に使用した公開鍵（Sub-Moduls付）
        /// </summary>
        [DataMember(Name = "public_key", Order = 0, EmitDefaultValue = false)]
        public string PublicKey { get; set; }

        /// <summary>
        /// ユーザー情報暗号文（Hex編）
        /// </summary>
        [DataMember(Name = "data", Order = 1, EmitDefaultValue = false)]
        public string Data { get; set; }

        #endregion
    }

        /// <summary>
    /// ユーザー登録処理の要求DTO
    /// </summary>
    [DataContract]
    public class UserRegistrationRequestDto
    {

        /// <summary>
        /// サービスID
        /// </summary>
        [DataMember(Name = "service_id", Order = 0, EmitDefaultValue = false)]
        public string ServiceId { get; set; }


        /// <summary>
        /// 登録フラグ
        /// </summary>
        [DataMember(Name = "register_flag", Order = 1, EmitDefaultValue = false)]
        public string RegisterFlag { get; set; }

        [DataMember(Name = "obtato_id", Order = 2, EmitDefaultValue = false)]
        public string ObtatoId { get; set; }

        [DataMember(Name = "password", Order = 3, EmitDefaultValue = false)]
        public string Password { get; set; }

        [DataMember(Name = "inform_product_non", Order = 4, EmitDefaultValue = false)]
        public string InformProductNon { get; set; }

        [DataMember(Name = "user_last_name", Order = 5, EmitDefaultValue = false)]
        public string UserLastName { get; set; }

        /// <summary>
        /// Members sharing an Order value, such as user_last_name and user_first_name at Order 5,
        /// are written in alphabetical order of their data member names, so user_first_name comes
        /// before user_last_name; the kana pair at Order 6 follows the same rule.
        /// </summary>
        [DataMember(Name = "user_first_name", Order = 5, EmitDefaultValue = false)]
        public string UserFirstName { get; set; }

        [DataMember(Name = "user_last_name_kana", Order = 6, EmitDefaultValue = false)]
        public string UserLastNameKana { get; set; }

        [DataMember(Name = "user_first_name_kana", Order = 6, EmitDefaultValue = false)]
        public string UserFirstNameKana { get; set; }

        [DataMember(Name = "serial_num", Order = 7, EmitDefaultValue = false)]
        public string SerialNum { get; set; }

        /// <summary>
        /// Nested object written as the bns_grp member; when left null the whole block is omitted.
        /// </summary>
        [DataMember(Name = "bns_grp", Order = 8, EmitDefaultValue = false)]
        public BnsGrp BnsGrp { get; set; }

        [DataMember(Name = "enquete", Order = 9, EmitDefaultValue = false)]
        public Enquete Enquete { get; set; }
    }

    [DataContract]
    public class BnsGrp
    {
        /// <summary>
        /// The representative and contact name pairs also share Order values, so within each pair
        /// the first_name member is written before the last_name member.
        /// </summary>
        [DataMember(Name = "represent_last_name", Order = 0, EmitDefaultValue = false)]
        public string RepresentLastName { get; set; }

        [DataMember(Name = "represent_first_name", Order = 0, EmitDefaultValue = false)]
        public string RepresentFirstName { get; set; }

        [DataMember(Name = "represent_last_name_kana", Order = 1, EmitDefaultValue = false)]
        public string RepresentLastNameKana { get; set; }

        [DataMember(Name = "represent_first_name_kana", Order = 1, EmitDefaultValue = false)]
        public string RepresentFirstNameKana { get; set; }

        [DataMember(Name = "post", Order = 2, EmitDefaultValue = false)]
        public string Post { get; set; }

        [DataMember(Name = "prefecture_cd", Order = 3, EmitDefaultValue = false)]
        public string PrefectureCd { get; set; }

        [DataMember(Name = "address1", Order = 4, EmitDefaultValue = false)]
        public string Address1 { get; set; }

        [DataMember(Name = "address2", Order = 5, EmitDefaultValue = false)]
        public string Address2 { get; set; }

        [DataMember(Name = "address3", Order = 6, EmitDefaultValue = false)]
        public string Address3 { get; set; }

        [DataMember(Name = "tel", Order = 7, EmitDefaultValue = false)]
        public string Tel { get; set; }

        [DataMember(Name = "fax", Order = 8, EmitDefaultValue = false)]
        public string Fax { get; set; }

        [DataMember(Name = "contact_tel", Order = 9, EmitDefaultValue = false)]
        public string ContactTel { get; set; }

        [DataMember(Name = "url", Order = 10, EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(Name = "contact_last_name", Order = 11, EmitDefaultValue = false)]
        public string ContactLastName { get; set; }

        [DataMember(Name = "contact_first_name", Order = 11, EmitDefaultValue = false)]
        public string ContactFirstName { get; set; }

        [DataMember(Name = "contact_last_name_kana", Order = 12, EmitDefaultValue = false)]
        public string ContactLastNameKana { get; set; }

        [DataMember(Name = "contact_first_name_kana", Order = 12, EmitDefaultValue = false)]
        public string ContactFirstNameKana { get; set; }
    }

    /// <summary>
    /// Written as the enquete member: enquete_code, then questions.
    /// </summary>
    [DataContract]
    public class Enquete
    {

        [DataMember(Name = "enquete_code", Order = 0, EmitDefaultValue = false)]
        public string EnqueteCode { get; set; }

        /// <summary>
        /// A null array is omitted, while an empty array is still written as an empty list, since
        /// only default values are skipped.
        /// </summary>
        [DataMember(Name = "questions", Order = 1, EmitDefaultValue = false)]
        public Question[] Questions { get; set; }
    }
}
