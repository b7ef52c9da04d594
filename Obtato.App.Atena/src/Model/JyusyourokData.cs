/*
 * Holds one address-book entry as plain auto-properties with no logic, so assigned values are
 * stored unchanged and all members start null, with ContactType at 0, until set. The members form
 * groups: the company block, the person, three contact blocks (home, office and other),
 * organization details and two product slots.
 */
namespace Obtato.App.Atena.Model
{
    /// <summary>
    /// 住所録データペースト構造体に対応したDTO
    /// </summary>
    class JyusyourokData
    {
        /// <summary>
        /// The company block is separate from the person's Office fields below, and nothing here
        /// copies values between them.
        /// </summary>
        public string CompanyName { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyAdddressCode { get; set; }
        public string CompanyAdddress1 { get; set; }
        public string CompanyAdddress2 { get; set; }


        public string Code { get; set; }
        public string Name { get; set; }
        public string NameHurigana { get; set; }
        
        /// <summary>
        /// 敬称自動選択
        /// </summary>
        public string Suffix { get; set; }
        public string Gender { get; set; }

        /// <summary>
        /// Birthday and Age are both free text with no link between them, so setting one neither
        /// updates nor checks the other.
        /// </summary>
        public string Birthday { get; set; }
        public string Age { get; set; }

        public string HomeMemo { get; set; }
        public string OfficeMemo { get; set; }
        /// <summary>
        /// ContactType is the only non-string member, and no enum constrains it here, so any int is
        /// accepted.
        /// </summary>
        public int ContactType { get; set; }

        /// <summary>
        /// The home, office and other blocks share the same eight-field shape of postal code, two
        /// address lines, phone, FAX, cell phone, email and web, so handling written for one block
        /// can be mirrored for the others.
        /// </summary>
        public string HomeAddressCode { get; set; }
        public string HomeAddress1 { get; set; }
        public string HomeAddress2 { get; set; }
        public string HomePhone { get; set; }
        public string HomeFAX { get; set; }
        public string HomeCellPhone { get; set; }
        public string HomeEmail { get; set; }
        public string HomeWeb { get; set; }

        public string OfficeAddressCode { get; set; }	// 事業所郵便番号
        public string OfficeAddress1 { get; set; }	// 事業所住所１ 
        public string OfficeAddress2 { get; set; }	// 事業所住所２ 
        public string OfficePhone { get; set; }		// 事業所電話番号
        public string OfficeFAX { get; set; }		// 事業所FAX番号
        public string OfficeCellPhone { get; set; }		// 事業所携帯番号
        public string OfficeEmail { get; set; }		// 事業所Email
        public string OfficeWeb { get; set; }		// 事業所ホームページ

        public string OtherAddressCode { get; set; }	// その他住所郵便番号 
        public string OtherAddress1 { get; set; }	// その他住所１ 
        public string OtherAddress2 { get; set; }	// その他住所２ 
        public string OtherPhone { get; set; }		// その他電話番号
        public string OtherFAX { get; set; }		// その他FAX番号
        public string OtherCellPhone { get; set; }		// その他携帯番号
        public string OtherEmail { get; set; }		// その他Email
        public string OtherWeb { get; set; }		// その他ホームページ


        public string Oranization { get; set; }
        public string OranizationHurigana { get; set; }
        public string Department { get; set; }
        public string JobTitle { get; set; }

        public string Product1 { get; set; }
        public string Product2 { get; set; }

    }
}
