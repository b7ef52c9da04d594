using System;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[DataContract]
	[XmlRoot(IsNullable = true)]
	public class 雑所得その他の金額_V10 : 申告書B_ダイアログ雑所得その他の雑所得の金額
	{
		/// <summary>
		/// 個人年金に係る収入がある
		/// </summary>
		protected bool _個人年金に係る収入がある;

		/// <summary>
		/// 暗号資産取引に係る収入がある
		/// </summary>
		protected bool _暗号資産取引に係る収入がある;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 雑所得その他の金額_V10()
		{
		}


		/// <summary>
		/// 所得の計算 > 雑所得金額、総所得金額の計算 > 雑所得 > ダイアログ > 雑所得金額に加算する額 > 個人年金に係る収入がある
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual bool 個人年金に係る収入がある
		{
			get { return this._個人年金に係る収入がある; }
			set
			{
				// Both flags default to false. DataContract deserialization runs no constructor
				// and leaves false whenever the element is absent from stored data.
				if (this._個人年金に係る収入がある == value) return;
				this._個人年金に係る収入がある = value;
				this.OnPropertyChanged(nameof(個人年金に係る収入がある));
			}
		}
		/// <summary>
		/// 所得の計算 > 雑所得金額、総所得金額の計算 > 雑所得 > ダイアログ > 雑所得金額に加算する額（年金以外） >  暗号資産取引に係る収入がある
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual bool 暗号資産取引に係る収入がある
		{
			get { return this._暗号資産取引に係る収入がある; }
			set
			{
				if (this._暗号資産取引に係る収入がある == value) return;
				this._暗号資産取引に係る収入がある = value;
				this.OnPropertyChanged(nameof(暗号資産取引に係る収入がある));
			}
		}
	}
}
