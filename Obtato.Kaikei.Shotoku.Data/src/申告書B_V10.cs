/*
 * Extends 申告書B_V8 with eleven form sections: deductions, futures-trading taxation, carried-forward
 * losses and the refund account. Each section is held by reference in a protected field. The
 * constructor assigns none of them, so each stays null until caller code or a serializer sets it.
 * Every property follows one pattern: return the field, return early when the incoming object is
 * already stored, otherwise store it and raise a change notification named after the property. The
 * class never subscribes to the sections' own PropertyChanged events, so edits inside a section
 * notify only on that section object.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	/// <summary>
	/// The contract name is pinned to the class name, and KnownType plus XmlInclude let a 申告書B_V11
	/// instance be written and read back through a member typed as this class.
	/// </summary>
	[DataContract(Name = nameof(申告書B_V10))]
	[XmlRoot(Namespace = "", IsNullable = true)]
	[KnownType(typeof(申告書B_V11))]
    [XmlInclude(typeof(申告書B_V11))]
	public class 申告書B_V10 : 申告書B_V8
	{
		/// <summary>
		/// 社会保険料控除の入力
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.社会保険料情報 _社会保険料情報;

		/// <summary>
		/// 小規模企業共済掛金控除の入力ステータス
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.小規模企業共済情報 _小規模企業共済情報;

		/// <summary>
		/// 生命保険料控除の入力
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.生命保険料情報 _生命保険料情報;

		/// <summary>
		/// 地震保険料控除の入力
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.地震保険料情報 _地震保険料情報;

		/// <summary>
		/// 寄附金特別控除情報
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.寄附金情報 _寄附金情報;

		/// <summary>
		/// 先物取引に係る課税の特例の入力(簡易計算用)
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.申告書BSakimonoFuhyo _SakimonoFuhyo;

		/// <summary>
		/// 先物取引に係る課税の特例の入力(手入力用)
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.申告書BSakimonoMeisai _SakimonoMeisai;

		/// <summary>
		/// 本年分で差し引く繰越損失額
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.本年分で差し引く繰越損失額 _本年分で差し引く繰越損失額;

		/// <summary>
		/// 先物取引に係る課税の特例の所得等金額の計算。
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.分離課税の先物取引の所得等金額の計算 _分離課税の先物取引の所得等金額の計算;

		/// <summary>
		/// 先物取引に係る課税の特例の入力(変換用)
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.申告書BSakimonoMeisaiEtax _SakimonoMeisaiEtax;

		/// <summary>
		/// 還付金受取場所
		/// </summary>
		protected Obtato.Kaikei.Shotoku.Data.還付金受取場所 _還付金受取場所;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 申告書B_V10()
		{
		}


		/// <summary>
		/// 社会保険料控除の入力
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual Obtato.Kaikei.Shotoku.Data.社会保険料情報 社会保険料情報
		{
			get { return this._社会保険料情報; }
			set
			{
				// The section classes in this assembly do not overload ==, so this compares
				// references; assigning a different object with identical contents still replaces
				// the field and notifies.
				if (this._社会保険料情報 == value) return;
				this._社会保険料情報 = value;
				// The event name comes from nameof, so renaming the property keeps the notified
				// name in step with it.
				this.OnPropertyChanged(nameof(社会保険料情報));
			}
		}
		/// <summary>
		/// 小規模企業共済掛金控除の入力ステータス
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual Obtato.Kaikei.Shotoku.Data.小規模企業共済情報 小規模企業共済情報
		{
			get { return this._小規模企業共済情報; }
			set
			{
				if (value == this._小規模企業共済情報) return;
				this._小規模企業共済情報 = value;
				this.OnPropertyChanged(nameof(小規模企業共済情報));
			}
		}
		/// <summary>
		/// 生命保険料控除の入力
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public virtual Obtato.Kaikei.Shotoku.Data.生命保険料情報 生命保険料情報
		{
			get { return this._生命保険料情報; }
			set
			{
				if (this._生命保険料情報 == value) return;
				// A newly constructed 生命保険料情報 already holds an empty 証明書記載事項 collection, so a
				// section assigned here can take certificates without further setup.
				this._生命保険料情報 = value;
				this.OnPropertyChanged(nameof(生命保険料情報));
			}
		}
		/// <summary>
		/// 地震保険料控除の入力
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public virtual Obtato.Kaikei.Shotoku.Data.地震保険料情報 地震保険料情報
		{
			get { return this._地震保険料情報; }
			set
			{
				if (this._地震保険料情報 == value) return;
				this._地震保険料情報 = value;
				this.OnPropertyChanged(nameof(地震保険料情報));
			}
		}
		/// <summary>
		/// 寄附金特別控除情報
		/// </summary>
		[DataMember]
		[XmlElement(Order = 4)]
		public virtual Obtato.Kaikei.Shotoku.Data.寄附金情報 寄附金情報
		{
			get { return this._寄附金情報; }
			set
			{
				if (this._寄附金情報 == value) return;
				this._寄附金情報 = value;
				this.OnPropertyChanged(nameof(寄附金情報));
			}
		}
		/// <summary>
		/// 先物取引に係る課税の特例の入力(簡易計算用)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 5)]
		public virtual Obtato.Kaikei.Shotoku.Data.申告書BSakimonoFuhyo SakimonoFuhyo
		{
			get { return this._SakimonoFuhyo; }
			set
			{
				if (this._SakimonoFuhyo == value) return;
				this._SakimonoFuhyo = value;
				this.OnPropertyChanged(nameof(SakimonoFuhyo));
			}
		}
		/// <summary>
		/// 先物取引に係る課税の特例の入力(手入力用)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 6)]
		public virtual Obtato.Kaikei.Shotoku.Data.申告書BSakimonoMeisai SakimonoMeisai
		{
			get { return this._SakimonoMeisai; }
			set
			{
				if (this._SakimonoMeisai == value) return;
				this._SakimonoMeisai = value;
				this.OnPropertyChanged(nameof(SakimonoMeisai));
			}
		}
		/// <summary>
		/// 本年分で差し引く繰越損失額
		/// </summary>
		[DataMember]
		[XmlElement(Order = 7)]
		public virtual Obtato.Kaikei.Shotoku.Data.本年分で差し引く繰越損失額 本年分で差し引く繰越損失額
		{
			get { return this._本年分で差し引く繰越損失額; }
			set
			{
				if (this._本年分で差し引く繰越損失額 == value) return;
				this._本年分で差し引く繰越損失額 = value;
				this.OnPropertyChanged(nameof(本年分で差し引く繰越損失額));
			}
		}
		/// <summary>
		/// 先物取引に係る課税の特例の所得等金額の計算。
		/// </summary>
		[DataMember]
		[XmlElement(Order = 8)]
		public virtual Obtato.Kaikei.Shotoku.Data.分離課税の先物取引の所得等金額の計算 分離課税の先物取引の所得等金額の計算
		{
			get { return this._分離課税の先物取引の所得等金額の計算; }
			set
			{
				if (this._分離課税の先物取引の所得等金額の計算 == value) return;
				this._分離課税の先物取引の所得等金額の計算 = value;
				this.OnPropertyChanged(nameof(分離課税の先物取引の所得等金額の計算));
			}
		}
		/// <summary>
		/// 先物取引に係る課税の特例の入力(変換用)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 9)]
		public virtual Obtato.Kaikei.Shotoku.Data.申告書BSakimonoMeisaiEtax SakimonoMeisaiEtax
		{
			get { return this._SakimonoMeisaiEtax; }
			set
			{
				if (this._SakimonoMeisaiEtax == value) return;
				// Unlike the other setters here, this one stores the value without calling
				// OnPropertyChanged, so listeners bound to SakimonoMeisaiEtax are not told when it
				// is replaced.
				this._SakimonoMeisaiEtax = value;
			}
		}
		/// <summary>
		/// 還付金受取場所
		/// </summary>
		[DataMember]
		[XmlElement(Order = 10)]
		public virtual Obtato.Kaikei.Shotoku.Data.還付金受取場所 還付金受取場所
		{
			get { return this._還付金受取場所; }
			set
			{
				// Assigning null while a section is stored passes this check, clears the field and
				// raises the notification; null over null returns here.
				if (this._還付金受取場所 == value) return;
				this._還付金受取場所 = value;
				this.OnPropertyChanged(nameof(還付金受取場所));
			}
		}
	}
}
