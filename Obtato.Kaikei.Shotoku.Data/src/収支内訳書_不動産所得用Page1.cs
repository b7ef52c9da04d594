/*
 * Holds the values of one form page as a mutable object that XmlSerializer, DataContractSerializer
 * and data binding can all use. Each private field is reached through a property whose setter
 * stores the value and calls OnPropertyChanged only when it differs from the stored one, so
 * listeners see real edits and not repeated assignments. The constructor gives every complex
 * member a fresh instance before any caller touches it, while the nullable decimal amounts start
 * as null and the flags as false. The XmlElement Order values, from 0 to 69, fix the element
 * sequence in XML output. The virtual digit-count properties at the end return constants that
 * nothing in this class checks against the stored values.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Data
{
	/// <summary>
	/// DataContract Name pins the contract name to this string, so renaming the class would not
	/// change the serialized contract name while the string stays. AnonymousType=true makes
	/// XmlSerializer treat the type as an anonymous schema type, and Serializable allows
	/// field-based runtime serialization of the instance. INotifyPropertyChanged is met by the
	/// PropertyChanged event and OnPropertyChanged at the end of the class.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_不動産所得用Page1")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.SerializableAttribute()]
	public class 収支内訳書_不動産所得用Page1 : object, global::System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// Backing fields hold exactly what the matching property returns. Inside the class they
		/// are written directly only by the constructor, so every later change made through a
		/// property passes the equality check and raises change notification.
		/// </summary>
		private 住所Type 住所_01Field;
		
		private 住所Type 住所_02Field;
		
		private 業種名Type 職業Field;
		
		private フリガナType フリガナField;
		
		private 氏名Type 氏名Field;
		
		/// <summary>
		/// The home telephone is kept as three separate parts, each with its own type and property
		/// name, so one part can be replaced without touching the other two.
		/// </summary>
		private 市外局番Type 電話番号_自宅_市外局番Field;
		
		private 市内局番Type 電話番号_自宅_市内局番Field;
		
		private 加入者番号Type 電話番号_自宅_加入者番号Field;
		
		/// <summary>
		/// The second address pair, name and three-part phone number repeat the pattern of the
		/// first group: complex values created in the constructor and replaced only through their
		/// properties.
		/// </summary>
		private 住所Type 依頼税理士等_事務所所在地_01Field;
		
		private 住所Type 依頼税理士等_事務所所在地_02Field;
		
		private 氏名Type 依頼税理士等_名称Field;
		
		private 市外局番Type 依頼税理士等_電話番号_市外局番Field;
		
		private 市内局番Type 依頼税理士等_電話番号_市内局番Field;
		
		private 加入者番号Type 依頼税理士等_電話番号_加入者番号Field;
		
		/// <summary>
		/// This is the only member stored as a plain string, and the constructor leaves it null,
		/// unlike the complex members around it.
		/// </summary>
		private string 事業主番号Field;
		
		/// <summary>
		/// Nullable amounts keep no value apart from zero: a field stays null until a caller
		/// assigns it, and a null is written to XML as a nil element rather than as 0.
		/// </summary>
		private global::System.Nullable<decimal> 損益金額_01Field;
		
		private global::System.Nullable<decimal> 損益金額_02Field;
		
		private global::System.Nullable<decimal> 損益金額_03Field;
		
		private global::System.Nullable<decimal> 損益金額_04Field;
		
		private global::System.Nullable<decimal> 損益金額_05Field;
		
		private global::System.Nullable<decimal> 損益金額_06Field;
		
		private global::System.Nullable<decimal> 損益金額_07Field;
		
		/// <summary>
		/// Flags are plain bool, so they cannot be unset and a new instance reports false. Each of
		/// the three flags sits right after the amount it is named after.
		/// </summary>
		private bool 損益金額_07_BizチェックField;
		
		private global::System.Nullable<decimal> 損益金額_08Field;
		
		private global::System.Nullable<decimal> 損益金額_09Field;
		
		private global::System.Nullable<decimal> 損益金額_10Field;
		
		private global::System.Nullable<decimal> 損益金額_イField;
		
		private global::System.Nullable<decimal> 損益金額_ロField;
		
		private global::System.Nullable<decimal> 損益金額_ハField;
		
		private global::System.Nullable<decimal> 損益金額_ニField;
		
		private global::System.Nullable<decimal> 損益金額_ホField;
		
		private global::System.Nullable<decimal> 損益金額_11Field;
		
		private global::System.Nullable<decimal> 損益金額_12Field;

		private global::System.Nullable<decimal> 損益金額_13Field;
		
		private global::System.Nullable<decimal> 損益金額_14Field;
		
		private bool 損益金額_14_BizチェックField;
		
		private global::System.Nullable<decimal> 損益金額_15Field;
		
		private global::System.Nullable<decimal> 損益金額_16Field;
		
		private bool 損益金額_16_BizチェックField;
		
		private 決算書項目名称Type 損益名称_ニField;
		
		/// <summary>
		/// Repeating rows are held in ObservableCollection, so adding or removing a row raises the
		/// collection's own CollectionChanged event. This class raises PropertyChanged only when
		/// the whole collection reference is replaced.
		/// </summary>
		private global::System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1不動産所得収入内訳> 不動産所得収入内訳Field;
		
		/// <summary>
		/// The four column totals are separate fields and are not tied to the row collection
		/// declared above them.
		/// </summary>
		private global::System.Nullable<decimal> 年額_計Field;
		
		private global::System.Nullable<decimal> 礼金_計Field;
		
		private global::System.Nullable<decimal> その他_計Field;
		
		private global::System.Nullable<decimal> 保証金_計Field;
		
		private 氏名Type 氏名1Field;
		
		private global::System.Nullable<decimal> 年齢Field;
		
		private global::System.Nullable<decimal> 従事月数Field;
		
		private global::System.Nullable<decimal> 給料賃金Field;
		
		private global::System.Nullable<decimal> 賞与Field;
		
		private global::System.Nullable<decimal> 合計Field;
		
		private global::System.Nullable<decimal> 源泉徴収税額Field;
		
		private global::System.Nullable<decimal> 人分Field;
		
		private global::System.Nullable<decimal> その他_従事月数Field;
		
		private global::System.Nullable<decimal> その他_給料賃金Field;
		
		private global::System.Nullable<decimal> その他_賞与Field;
		
		private global::System.Nullable<decimal> その他_合計Field;
		
		private global::System.Nullable<decimal> その他_源泉徴収税額Field;
		
		/// <summary>
		/// Totals for the wage figures are plain stored values, like every other total in the
		/// class.
		/// </summary>
		private global::System.Nullable<decimal> 給料賃金_延べ従事月数Field;
		
		private global::System.Nullable<decimal> 給料賃金_給料賃金_計Field;
		
		private global::System.Nullable<decimal> 給料賃金_賞与_計Field;
		
		private global::System.Nullable<decimal> 給料賃金_合計_計Field;
		
		private global::System.Nullable<decimal> 給料賃金_源泉徴収税額_計Field;
		
		private global::System.Nullable<decimal> 給料賃金_収支内訳書_6Field;
		
		private global::System.Nullable<decimal> 給料賃金_収支内訳書_6_差額Field;
		
		private global::System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1事業専従者> 事業専従者Field;
		
		private global::System.Nullable<decimal> 事業専従者_延べ従事月数Field;
		
		private global::System.Nullable<decimal> 賃貸料差額Field;
		
		private global::System.Nullable<decimal> 礼金権利金更新料差額Field;
		
		private global::System.Nullable<decimal> 名義変換料その他差額Field;

		/// <summary>
		/// Builds the 18 complex members up front, so a fresh page can be filled in by reaching
		/// into nested members without null checks. Fields are assigned directly rather than
		/// through the setters, so construction raises no PropertyChanged. The assignments run in
		/// reverse of the declarations; the order has no effect because none of them reads another
		/// field.
		/// </summary>
		public 収支内訳書_不動産所得用Page1() {
			// Both collections start empty rather than null, so a caller can Add rows at once and
			// a serializer sees zero rows instead of a missing value.
			this.事業専従者Field = new global::System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1事業専従者>();
			this.氏名1Field = new 氏名Type();
			this.不動産所得収入内訳Field = new global::System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1不動産所得収入内訳>();
			this.損益名称_ニField = new 決算書項目名称Type();
			this.依頼税理士等_電話番号_加入者番号Field = new 加入者番号Type();
			this.依頼税理士等_電話番号_市内局番Field = new 市内局番Type();
			this.依頼税理士等_電話番号_市外局番Field = new 市外局番Type();
			this.依頼税理士等_名称Field = new 氏名Type();
			this.依頼税理士等_事務所所在地_02Field = new 住所Type();
			this.依頼税理士等_事務所所在地_01Field = new 住所Type();
			this.電話番号_自宅_加入者番号Field = new 加入者番号Type();
			this.電話番号_自宅_市内局番Field = new 市内局番Type();
			this.電話番号_自宅_市外局番Field = new 市外局番Type();
			this.氏名Field = new 氏名Type();
			this.フリガナField = new フリガナType();
			this.職業Field = new 業種名Type();
			this.住所_02Field = new 住所Type();
			this.住所_01Field = new 住所Type();
		}

		/// <summary>
		/// The setter compares with !=. Unless 住所Type defines its own equality operator, that is a
		/// reference comparison, so assigning another instance with identical contents still raises
		/// the event, while editing members inside the current instance raises nothing here.
		/// Assigning null is accepted and replaces the instance built in the constructor.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 住所Type 住所_01 {
			get {
				return this.住所_01Field;
			}
			set {
				if ((this.住所_01Field != value)) {
					this.住所_01Field = value;
					this.OnPropertyChanged("住所_01");
				}
			}
		}

		/// <summary>
		/// XmlSerializer writes elements in ascending Order and requires Order on every serialized
		/// member once any member uses it, so a new property needs its own Order value placed where
		/// its element should appear.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 住所Type 住所_02 {
			get {
				return this.住所_02Field;
			}
			set {
				if ((this.住所_02Field != value)) {
					this.住所_02Field = value;
					this.OnPropertyChanged("住所_02");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 業種名Type 職業 {
			get {
				return this.職業Field;
			}
			set {
				if ((this.職業Field != value)) {
					this.職業Field = value;
					this.OnPropertyChanged("職業");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public フリガナType フリガナ {
			get {
				return this.フリガナField;
			}
			set {
				if ((this.フリガナField != value)) {
					this.フリガナField = value;
					this.OnPropertyChanged("フリガナ");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 氏名Type 氏名 {
			get {
				return this.氏名Field;
			}
			set {
				if ((this.氏名Field != value)) {
					this.氏名Field = value;
					this.OnPropertyChanged("氏名");
				}
			}
		}

		/// <summary>
		/// Order 5 to 7 keep the three phone parts adjacent in XML output. Each part is compared
		/// and announced on its own, so changing all three raises three events.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 市外局番Type 電話番号_自宅_市外局番 {
			get {
				return this.電話番号_自宅_市外局番Field;
			}
			set {
				if ((this.電話番号_自宅_市外局番Field != value)) {
					this.電話番号_自宅_市外局番Field = value;
					this.OnPropertyChanged("電話番号_自宅_市外局番");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 市内局番Type 電話番号_自宅_市内局番 {
			get {
				return this.電話番号_自宅_市内局番Field;
			}
			set {
				if ((this.電話番号_自宅_市内局番Field != value)) {
					this.電話番号_自宅_市内局番Field = value;
					this.OnPropertyChanged("電話番号_自宅_市内局番");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=7)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 加入者番号Type 電話番号_自宅_加入者番号 {
			get {
				return this.電話番号_自宅_加入者番号Field;
			}
			set {
				if ((this.電話番号_自宅_加入者番号Field != value)) {
					this.電話番号_自宅_加入者番号Field = value;
					this.OnPropertyChanged("電話番号_自宅_加入者番号");
				}
			}
		}

		/// <summary>
		/// The office address pair mirrors 住所_01 and 住所_02: two members of the same type at
		/// consecutive Order values 8 and 9, each with its own change notification.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=8)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 住所Type 依頼税理士等_事務所所在地_01 {
			get {
				return this.依頼税理士等_事務所所在地_01Field;
			}
			set {
				if ((this.依頼税理士等_事務所所在地_01Field != value)) {
					this.依頼税理士等_事務所所在地_01Field = value;
					this.OnPropertyChanged("依頼税理士等_事務所所在地_01");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=9)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 住所Type 依頼税理士等_事務所所在地_02 {
			get {
				return this.依頼税理士等_事務所所在地_02Field;
			}
			set {
				if ((this.依頼税理士等_事務所所在地_02Field != value)) {
					this.依頼税理士等_事務所所在地_02Field = value;
					this.OnPropertyChanged("依頼税理士等_事務所所在地_02");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=10)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 氏名Type 依頼税理士等_名称 {
			get {
				return this.依頼税理士等_名称Field;
			}
			set {
				if ((this.依頼税理士等_名称Field != value)) {
					this.依頼税理士等_名称Field = value;
					this.OnPropertyChanged("依頼税理士等_名称");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=11)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 市外局番Type 依頼税理士等_電話番号_市外局番 {
			get {
				return this.依頼税理士等_電話番号_市外局番Field;
			}
			set {
				if ((this.依頼税理士等_電話番号_市外局番Field != value)) {
					this.依頼税理士等_電話番号_市外局番Field = value;
					this.OnPropertyChanged("依頼税理士等_電話番号_市外局番");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=12)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 市内局番Type 依頼税理士等_電話番号_市内局番 {
			get {
				return this.依頼税理士等_電話番号_市内局番Field;
			}
			set {
				if ((this.依頼税理士等_電話番号_市内局番Field != value)) {
					this.依頼税理士等_電話番号_市内局番Field = value;
					this.OnPropertyChanged("依頼税理士等_電話番号_市内局番");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=13)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 加入者番号Type 依頼税理士等_電話番号_加入者番号 {
			get {
				return this.依頼税理士等_電話番号_加入者番号Field;
			}
			set {
				if ((this.依頼税理士等_電話番号_加入者番号Field != value)) {
					this.依頼税理士等_電話番号_加入者番号Field = value;
					this.OnPropertyChanged("依頼税理士等_電話番号_加入者番号");
				}
			}
		}

		/// <summary>
		/// String != compares text, so assigning an equal string held in a different object raises
		/// no event. With no IsNullable on the attribute, a null value is left out of XML output
		/// instead of being written as nil. 事業主番号_totalDigits is not applied here, so a string of
		/// any length is stored.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=14)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string 事業主番号 {
			get {
				return this.事業主番号Field;
			}
			set {
				if ((this.事業主番号Field != value)) {
					this.事業主番号Field = value;
					this.OnPropertyChanged("事業主番号");
				}
			}
		}

		/// <summary>
		/// Lifted != on decimal? treats two nulls as equal and null as different from 0, so going
		/// from null to 0 raises the event while null to null does not. Decimal equality ignores
		/// scale: replacing 100m with 100.00m compares equal, raises nothing and keeps 100m.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_01 {
			get {
				return this.損益金額_01Field;
			}
			set {
				if ((this.損益金額_01Field != value)) {
					this.損益金額_01Field = value;
					this.OnPropertyChanged("損益金額_01");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_02 {
			get {
				return this.損益金額_02Field;
			}
			set {
				if ((this.損益金額_02Field != value)) {
					this.損益金額_02Field = value;
					this.OnPropertyChanged("損益金額_02");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_03 {
			get {
				return this.損益金額_03Field;
			}
			set {
				if ((this.損益金額_03Field != value)) {
					this.損益金額_03Field = value;
					this.OnPropertyChanged("損益金額_03");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_04 {
			get {
				return this.損益金額_04Field;
			}
			set {
				if ((this.損益金額_04Field != value)) {
					this.損益金額_04Field = value;
					this.OnPropertyChanged("損益金額_04");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_05 {
			get {
				return this.損益金額_05Field;
			}
			set {
				if ((this.損益金額_05Field != value)) {
					this.損益金額_05Field = value;
					this.OnPropertyChanged("損益金額_05");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_06 {
			get {
				return this.損益金額_06Field;
			}
			set {
				if ((this.損益金額_06Field != value)) {
					this.損益金額_06Field = value;
					this.OnPropertyChanged("損益金額_06");
				}
			}
		}

		/// <summary>
		/// The companion flag 損益金額_07_Bizチェック follows at Order 22. The amount and the flag are
		/// independent, and setting one never changes or clears the other.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_07 {
			get {
				return this.損益金額_07Field;
			}
			set {
				if ((this.損益金額_07Field != value)) {
					this.損益金額_07Field = value;
					this.OnPropertyChanged("損益金額_07");
				}
			}
		}

		/// <summary>
		/// bool cannot be null, so the attribute has no IsNullable. With no Specified or
		/// ShouldSerialize member in this class, the element is always written, false included.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=22)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool 損益金額_07_Bizチェック {
			get {
				return this.損益金額_07_BizチェックField;
			}
			set {
				if ((this.損益金額_07_BizチェックField != value)) {
					this.損益金額_07_BizチェックField = value;
					this.OnPropertyChanged("損益金額_07_Bizチェック");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_08 {
			get {
				return this.損益金額_08Field;
			}
			set {
				if ((this.損益金額_08Field != value)) {
					this.損益金額_08Field = value;
					this.OnPropertyChanged("損益金額_08");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_09 {
			get {
				return this.損益金額_09Field;
			}
			set {
				if ((this.損益金額_09Field != value)) {
					this.損益金額_09Field = value;
					this.OnPropertyChanged("損益金額_09");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_10 {
			get {
				return this.損益金額_10Field;
			}
			set {
				if ((this.損益金額_10Field != value)) {
					this.損益金額_10Field = value;
					this.OnPropertyChanged("損益金額_10");
				}
			}
		}

		/// <summary>
		/// The kana-suffixed amounts take Order 26 to 30, so their XML elements appear between
		/// 損益金額_10 and 損益金額_11, not after the numbered amounts.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_イ {
			get {
				return this.損益金額_イField;
			}
			set {
				if ((this.損益金額_イField != value)) {
					this.損益金額_イField = value;
					this.OnPropertyChanged("損益金額_イ");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_ロ {
			get {
				return this.損益金額_ロField;
			}
			set {
				if ((this.損益金額_ロField != value)) {
					this.損益金額_ロField = value;
					this.OnPropertyChanged("損益金額_ロ");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_ハ {
			get {
				return this.損益金額_ハField;
			}
			set {
				if ((this.損益金額_ハField != value)) {
					this.損益金額_ハField = value;
					this.OnPropertyChanged("損益金額_ハ");
				}
			}
		}

		/// <summary>
		/// This amount has a separate name member, 損益名称_ニ at Order 39. The two are stored apart and
		/// nothing here keeps them in step.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_ニ {
			get {
				return this.損益金額_ニField;
			}
			set {
				if ((this.損益金額_ニField != value)) {
					this.損益金額_ニField = value;
					this.OnPropertyChanged("損益金額_ニ");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_ホ {
			get {
				return this.損益金額_ホField;
			}
			set {
				if ((this.損益金額_ホField != value)) {
					this.損益金額_ホField = value;
					this.OnPropertyChanged("損益金額_ホ");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_11 {
			get {
				return this.損益金額_11Field;
			}
			set {
				if ((this.損益金額_11Field != value)) {
					this.損益金額_11Field = value;
					this.OnPropertyChanged("損益金額_11");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_12 {
			get {
				return this.損益金額_12Field;
			}
			set {
				if ((this.損益金額_12Field != value)) {
					this.損益金額_12Field = value;
					this.OnPropertyChanged("損益金額_12");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_13 {
			get {
				return this.損益金額_13Field;
			}
			set {
				if ((this.損益金額_13Field != value)) {
					this.損益金額_13Field = value;
					this.OnPropertyChanged("損益金額_13");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_14 {
			get {
				return this.損益金額_14Field;
			}
			set {
				if ((this.損益金額_14Field != value)) {
					this.損益金額_14Field = value;
					this.OnPropertyChanged("損益金額_14");
				}
			}
		}

		/// <summary>
		/// Same rules as 損益金額_07_Bizチェック: never null, and independent of the amount stored before
		/// it.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=35)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool 損益金額_14_Bizチェック {
			get {
				return this.損益金額_14_BizチェックField;
			}
			set {
				if ((this.損益金額_14_BizチェックField != value)) {
					this.損益金額_14_BizチェックField = value;
					this.OnPropertyChanged("損益金額_14_Bizチェック");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_15 {
			get {
				return this.損益金額_15Field;
			}
			set {
				if ((this.損益金額_15Field != value)) {
					this.損益金額_15Field = value;
					this.OnPropertyChanged("損益金額_15");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 損益金額_16 {
			get {
				return this.損益金額_16Field;
			}
			set {
				if ((this.損益金額_16Field != value)) {
					this.損益金額_16Field = value;
					this.OnPropertyChanged("損益金額_16");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(Order=38)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool 損益金額_16_Bizチェック {
			get {
				return this.損益金額_16_BizチェックField;
			}
			set {
				if ((this.損益金額_16_BizチェックField != value)) {
					this.損益金額_16_BizチェックField = value;
					this.OnPropertyChanged("損益金額_16_Bizチェック");
				}
			}
		}

		/// <summary>
		/// A complex member that the constructor creates. Among the kana-suffixed amounts only ニ
		/// has such a name member.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=39)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 決算書項目名称Type 損益名称_ニ {
			get {
				return this.損益名称_ニField;
			}
			set {
				if ((this.損益名称_ニField != value)) {
					this.損益名称_ニField = value;
					this.OnPropertyChanged("損益名称_ニ");
				}
			}
		}

		/// <summary>
		/// Giving an element name on a collection makes XmlSerializer write each row as a repeated
		/// 不動産所得収入内訳 element directly inside this page, with no wrapping list element. Replacing
		/// the collection raises PropertyChanged, and a listener subscribed to the old collection's
		/// CollectionChanged has to subscribe to the new one.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("不動産所得収入内訳", Order=40)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1不動産所得収入内訳> 不動産所得収入内訳 {
			get {
				return this.不動産所得収入内訳Field;
			}
			set {
				if ((this.不動産所得収入内訳Field != value)) {
					this.不動産所得収入内訳Field = value;
					this.OnPropertyChanged("不動産所得収入内訳");
				}
			}
		}

		/// <summary>
		/// The totals from 年額_計 to 保証金_計 are stored, not computed from the rows. Adding a row to
		/// 不動産所得収入内訳 leaves them unchanged until a caller assigns new totals.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 年額_計 {
			get {
				return this.年額_計Field;
			}
			set {
				if ((this.年額_計Field != value)) {
					this.年額_計Field = value;
					this.OnPropertyChanged("年額_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 礼金_計 {
			get {
				return this.礼金_計Field;
			}
			set {
				if ((this.礼金_計Field != value)) {
					this.礼金_計Field = value;
					this.OnPropertyChanged("礼金_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> その他_計 {
			get {
				return this.その他_計Field;
			}
			set {
				if ((this.その他_計Field != value)) {
					this.その他_計Field = value;
					this.OnPropertyChanged("その他_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 保証金_計 {
			get {
				return this.保証金_計Field;
			}
			set {
				if ((this.保証金_計Field != value)) {
					this.保証金_計Field = value;
					this.OnPropertyChanged("保証金_計");
				}
			}
		}

		/// <summary>
		/// A second name member of the same type as 氏名, created separately. Changing 氏名 never
		/// touches 氏名1.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(Order=45)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public 氏名Type 氏名1 {
			get {
				return this.氏名1Field;
			}
			set {
				if ((this.氏名1Field != value)) {
					this.氏名1Field = value;
					this.OnPropertyChanged("氏名1");
				}
			}
		}

		/// <summary>
		/// Age and month counts are decimal? like the amounts, so they also keep null apart from 0
		/// and accept fractional values without rounding.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 年齢 {
			get {
				return this.年齢Field;
			}
			set {
				if ((this.年齢Field != value)) {
					this.年齢Field = value;
					this.OnPropertyChanged("年齢");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 従事月数 {
			get {
				return this.従事月数Field;
			}
			set {
				if ((this.従事月数Field != value)) {
					this.従事月数Field = value;
					this.OnPropertyChanged("従事月数");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金 {
			get {
				return this.給料賃金Field;
			}
			set {
				if ((this.給料賃金Field != value)) {
					this.給料賃金Field = value;
					this.OnPropertyChanged("給料賃金");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 賞与 {
			get {
				return this.賞与Field;
			}
			set {
				if ((this.賞与Field != value)) {
					this.賞与Field = value;
					this.OnPropertyChanged("賞与");
				}
			}
		}

		/// <summary>
		/// 合計 is stored, not derived from 給料賃金 and 賞与. With 給料賃金 300000 and 賞与 50000 it keeps
		/// whatever was last assigned, possibly null, until a caller sets 350000.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 合計 {
			get {
				return this.合計Field;
			}
			set {
				if ((this.合計Field != value)) {
					this.合計Field = value;
					this.OnPropertyChanged("合計");
				}
			}
		}

		/// <summary>
		/// Its 11-digit limit matches 給料賃金, while the column total 給料賃金_源泉徴収税額_計 gets 12.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 源泉徴収税額 {
			get {
				return this.源泉徴収税額Field;
			}
			set {
				if ((this.源泉徴収税額Field != value)) {
					this.源泉徴収税額Field = value;
					this.OnPropertyChanged("源泉徴収税額");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 人分 {
			get {
				return this.人分Field;
			}
			set {
				if ((this.人分Field != value)) {
					this.人分Field = value;
					this.OnPropertyChanged("人分");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> その他_従事月数 {
			get {
				return this.その他_従事月数Field;
			}
			set {
				if ((this.その他_従事月数Field != value)) {
					this.その他_従事月数Field = value;
					this.OnPropertyChanged("その他_従事月数");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> その他_給料賃金 {
			get {
				return this.その他_給料賃金Field;
			}
			set {
				if ((this.その他_給料賃金Field != value)) {
					this.その他_給料賃金Field = value;
					this.OnPropertyChanged("その他_給料賃金");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> その他_賞与 {
			get {
				return this.その他_賞与Field;
			}
			set {
				if ((this.その他_賞与Field != value)) {
					this.その他_賞与Field = value;
					this.OnPropertyChanged("その他_賞与");
				}
			}
		}

		/// <summary>
		/// Like 合計, this is never recomputed from その他_給料賃金 and その他_賞与.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> その他_合計 {
			get {
				return this.その他_合計Field;
			}
			set {
				if ((this.その他_合計Field != value)) {
					this.その他_合計Field = value;
					this.OnPropertyChanged("その他_合計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> その他_源泉徴収税額 {
			get {
				return this.その他_源泉徴収税額Field;
			}
			set {
				if ((this.その他_源泉徴収税額Field != value)) {
					this.その他_源泉徴収税額Field = value;
					this.OnPropertyChanged("その他_源泉徴収税額");
				}
			}
		}

		/// <summary>
		/// Its digit limit is 4, against 3 for the single-row 従事月数, which leaves room for a total
		/// of months above 999.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_延べ従事月数 {
			get {
				return this.給料賃金_延べ従事月数Field;
			}
			set {
				if ((this.給料賃金_延べ従事月数Field != value)) {
					this.給料賃金_延べ従事月数Field = value;
					this.OnPropertyChanged("給料賃金_延べ従事月数");
				}
			}
		}

		/// <summary>
		/// The totals from 給料賃金_給料賃金_計 to 給料賃金_源泉徴収税額_計 are not summed here. A caller must assign
		/// them again after changing the values they cover.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_給料賃金_計 {
			get {
				return this.給料賃金_給料賃金_計Field;
			}
			set {
				if ((this.給料賃金_給料賃金_計Field != value)) {
					this.給料賃金_給料賃金_計Field = value;
					this.OnPropertyChanged("給料賃金_給料賃金_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_賞与_計 {
			get {
				return this.給料賃金_賞与_計Field;
			}
			set {
				if ((this.給料賃金_賞与_計Field != value)) {
					this.給料賃金_賞与_計Field = value;
					this.OnPropertyChanged("給料賃金_賞与_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_合計_計 {
			get {
				return this.給料賃金_合計_計Field;
			}
			set {
				if ((this.給料賃金_合計_計Field != value)) {
					this.給料賃金_合計_計Field = value;
					this.OnPropertyChanged("給料賃金_合計_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_源泉徴収税額_計 {
			get {
				return this.給料賃金_源泉徴収税額_計Field;
			}
			set {
				if ((this.給料賃金_源泉徴収税額_計Field != value)) {
					this.給料賃金_源泉徴収税額_計Field = value;
					this.OnPropertyChanged("給料賃金_源泉徴収税額_計");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_収支内訳書_6 {
			get {
				return this.給料賃金_収支内訳書_6Field;
			}
			set {
				if ((this.給料賃金_収支内訳書_6Field != value)) {
					this.給料賃金_収支内訳書_6Field = value;
					this.OnPropertyChanged("給料賃金_収支内訳書_6");
				}
			}
		}

		/// <summary>
		/// The class does not compute this difference from 給料賃金_収支内訳書_6 or any total, so it holds
		/// only what a caller last assigned.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 給料賃金_収支内訳書_6_差額 {
			get {
				return this.給料賃金_収支内訳書_6_差額Field;
			}
			set {
				if ((this.給料賃金_収支内訳書_6_差額Field != value)) {
					this.給料賃金_収支内訳書_6_差額Field = value;
					this.OnPropertyChanged("給料賃金_収支内訳書_6_差額");
				}
			}
		}

		/// <summary>
		/// Same layout as 不動産所得収入内訳: repeated elements with no wrapper, and notification only when
		/// the collection itself is replaced.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute("事業専従者", Order=65)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Collections.ObjectModel.ObservableCollection<収支内訳書_不動産所得用Page1事業専従者> 事業専従者 {
			get {
				return this.事業専従者Field;
			}
			set {
				if ((this.事業専従者Field != value)) {
					this.事業専従者Field = value;
					this.OnPropertyChanged("事業専従者");
				}
			}
		}

		/// <summary>
		/// Stored apart from the rows of 事業専従者, so removing a row leaves this count as it was.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 事業専従者_延べ従事月数 {
			get {
				return this.事業専従者_延べ従事月数Field;
			}
			set {
				if ((this.事業専従者_延べ従事月数Field != value)) {
					this.事業専従者_延べ従事月数Field = value;
					this.OnPropertyChanged("事業専従者_延べ従事月数");
				}
			}
		}

		/// <summary>
		/// The three difference amounts at Order 67 to 69 close the element sequence. A member that
		/// must come after them needs Order 70 or above.
		/// </summary>
		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 賃貸料差額 {
			get {
				return this.賃貸料差額Field;
			}
			set {
				if ((this.賃貸料差額Field != value)) {
					this.賃貸料差額Field = value;
					this.OnPropertyChanged("賃貸料差額");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 礼金権利金更新料差額 {
			get {
				return this.礼金権利金更新料差額Field;
			}
			set {
				if ((this.礼金権利金更新料差額Field != value)) {
					this.礼金権利金更新料差額Field = value;
					this.OnPropertyChanged("礼金権利金更新料差額");
				}
			}
		}

		[global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<decimal> 名義変換料その他差額 {
			get {
				return this.名義変換料その他差額Field;
			}
			set {
				if ((this.名義変換料その他差額Field != value)) {
					this.名義変換料その他差額Field = value;
					this.OnPropertyChanged("名義変換料その他差額");
				}
			}
		}

		/// <summary>
		/// Digit limits are constants exposed as virtual properties, so a derived class can
		/// override one. Nothing in this class reads them, and a caller that wants a limit enforced
		/// has to check it against the stored value itself.
		/// </summary>
		public virtual int 事業主番号_totalDigits {
			get {
				return 8;
			}
		}
		
		/// <summary>
		/// Read as a maximum digit count with the matching fractionDigits of 0, a limit of 12
		/// allows whole values up to 999,999,999,999 in magnitude. A stored 1,000,000,000,000 has
		/// 13 digits and goes past it, yet the setter accepts it.
		/// </summary>
		public virtual int 損益金額_01_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_02_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_03_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_04_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_05_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_06_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_07_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_08_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_09_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_10_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_イ_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_ロ_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_ハ_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_ニ_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_ホ_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_11_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_12_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_13_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_14_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_15_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 損益金額_16_totalDigits {
			get {
				return 12;
			}
		}
		
		/// <summary>
		/// This limit belongs to the row collection rather than to a single value. Unlike the other
		/// limits here, it has no matching fractionDigits member.
		/// </summary>
		public virtual int 不動産所得収入内訳_totalDigits {
			get {
				return 10;
			}
		}
		
		public virtual int 年額_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 礼金_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int その他_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 保証金_計_totalDigits {
			get {
				return 12;
			}
		}
		
		/// <summary>
		/// Read as a digit count, a limit of 3 caps 年齢 at 999. 従事月数 and 人分 share the same limit.
		/// </summary>
		public virtual int 年齢_totalDigits {
			get {
				return 3;
			}
		}
		
		public virtual int 従事月数_totalDigits {
			get {
				return 3;
			}
		}
		
		/// <summary>
		/// Single wage figures such as 給料賃金 and 賞与 use 11 digits while their sums such as 合計 use
		/// 12. The sum of two 11-digit values is at most 99,999,999,999 + 99,999,999,999 =
		/// 199,999,999,998, which still fits in 12 digits.
		/// </summary>
		public virtual int 給料賃金_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int 賞与_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int 合計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 源泉徴収税額_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int 人分_totalDigits {
			get {
				return 3;
			}
		}
		
		public virtual int その他_従事月数_totalDigits {
			get {
				return 3;
			}
		}
		
		public virtual int その他_給料賃金_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int その他_賞与_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int その他_合計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int その他_源泉徴収税額_totalDigits {
			get {
				return 11;
			}
		}
		
		/// <summary>
		/// 4 digits here, against 3 for 従事月数, let a total of months reach 9,999.
		/// </summary>
		public virtual int 給料賃金_延べ従事月数_totalDigits {
			get {
				return 4;
			}
		}
		
		public virtual int 給料賃金_給料賃金_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 給料賃金_賞与_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 給料賃金_合計_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 給料賃金_源泉徴収税額_計_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 給料賃金_収支内訳書_6_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 給料賃金_収支内訳書_6_差額_totalDigits {
			get {
				return 12;
			}
		}
		
		/// <summary>
		/// Same 4-digit limit as 給料賃金_延べ従事月数.
		/// </summary>
		public virtual int 事業専従者_延べ従事月数_totalDigits {
			get {
				return 4;
			}
		}
		
		public virtual int 賃貸料差額_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 礼金権利金更新料差額_totalDigits {
			get {
				return 12;
			}
		}
		
		public virtual int 名義変換料その他差額_totalDigits {
			get {
				return 12;
			}
		}
		
		/// <summary>
		/// Each nullable decimal member has a fractionDigits property, and every one returns 0, so
		/// a caller that reads it as the number of decimal places allows none. decimal still stores
		/// values such as 1.5m, and no setter rounds or rejects them.
		/// </summary>
		public virtual int 損益金額_01_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_02_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_03_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_04_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_05_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_06_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_07_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_08_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_09_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_10_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_イ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_ロ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_ハ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_ニ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_ホ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_11_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_12_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_13_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_14_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_15_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 損益金額_16_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 年額_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 礼金_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int その他_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 保証金_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 年齢_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 従事月数_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 賞与_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 合計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 源泉徴収税額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 人分_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int その他_従事月数_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int その他_給料賃金_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int その他_賞与_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int その他_合計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int その他_源泉徴収税額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_延べ従事月数_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_給料賃金_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_賞与_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_合計_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_源泉徴収税額_計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_収支内訳書_6_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 給料賃金_収支内訳書_6_差額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 事業専従者_延べ従事月数_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 賃貸料差額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 礼金権利金更新料差額_fractionDigits {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// The string, bool, complex and collection members have no fraction limit. Since every one
		/// shown returns 0, overriding in a derived class is the only way to get a nonzero value.
		/// </summary>
		public virtual int 名義変換料その他差額_fractionDigits {
			get {
				return 0;
			}
		}

		/// <summary>
		/// The event is null while nobody subscribes. Handlers run synchronously in subscription
		/// order on the thread that ran the setter.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The event is copied to a local before the null test, so a handler removed on another
		/// thread between the test and the call cannot cause a NullReferenceException. Being public
		/// and virtual, it can be raised by callers for any name and overridden by a derived class.
		/// </summary>
		public virtual void OnPropertyChanged(string propertyName) {
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null)) {
				// The name passed is the literal string from each setter. Renaming a property
				// without changing its string would announce a name that no longer exists, and
				// bound views would miss the update.
				handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
