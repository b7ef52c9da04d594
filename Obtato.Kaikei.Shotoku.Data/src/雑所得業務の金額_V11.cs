/*
 * Extends 雑所得業務の金額 with one value, 前々年分の収入金額, whose setter returns early when the value is
 * unchanged and otherwise stores it and notifies through the inherited OnPropertyChanged.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[DataContract]
	[XmlRoot(IsNullable = true)]
	public class 雑所得業務の金額_V11 : 雑所得業務の金額
	{
		/// <summary>
		/// 前々年分の収入金額
		/// </summary>
		protected 前々年分の収入金額区分 _前々年分の収入金額;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 雑所得業務の金額_V11()
		{
		}

		/// <summary>
		/// 所得の計算 > 雑所得金額、総所得金額の計算 > 雑所得 > > 本年中の取引に係る所得金額
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual 前々年分の収入金額区分 前々年分の収入金額
		{
			get { return this._前々年分の収入金額; }
			set
			{
				if (this._前々年分の収入金額 == value) return;
				this._前々年分の収入金額 = value;
				this.OnPropertyChanged(nameof(前々年分の収入金額));
			}
		}
	}
}
