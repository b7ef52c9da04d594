/*
 * Holds one spouse or relative row with retirement income: name, birth date, personal number,
 * relationship, income amount and three flags. Each setter stores the value and raises
 * PropertyChanged with the property name only when the value changes. Nothing here checks the
 * values or ties them to one another.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlRootAttribute(Namespace="", IsNullable=true)]
	[DataContractAttribute(Name="退職所得のある配偶者親族明細")]
	public class 退職所得のある配偶者親族明細 : INotifyPropertyChanged
	{
		protected string _氏名;
		protected DateTime? _生年月日;
		protected string _個人番号;
		protected string _続柄;
		protected decimal? _所得金額;
		protected bool _一般障害者;
		protected bool _特別障害者;
		protected bool _調整;

		/// <summary>
		/// 氏名
		/// </summary>
		public virtual string 氏名
		{
			get {return _氏名;}
			set
			{
				if (_氏名 == value) return;
				_氏名 = value;
				OnPropertyChanged("氏名");
			}
		}

		/// <summary>
		/// 生年月日
		/// </summary>
		public virtual DateTime? 生年月日
		{
			get {return _生年月日;}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a value with the same
				// ticks but a different Kind is dropped and the old Kind stays.
				if (_生年月日 == value) return;
				_生年月日 = value;
				OnPropertyChanged("生年月日");
			}
		}

		/// <summary>
		/// 個人番号
		/// </summary>
		public virtual string 個人番号
		{
			get {return _個人番号;}
			set
			{
				if (_個人番号 == value) return;
				_個人番号 = value;
				OnPropertyChanged("個人番号");
			}
		}

		/// <summary>
		/// 続柄
		/// </summary>
		public virtual string 続柄
		{
			get {return _続柄;}
			set
			{
				if (_続柄 == value) return;
				_続柄 = value;
				OnPropertyChanged("続柄");
			}
		}

		/// <summary>
		/// 所得の金額見込額
		/// </summary>
		public virtual decimal? 所得金額
		{
			get {return _所得金額;}
			set
			{
				// Nullable decimal equality compares by value, so 100 and 100.00 count as equal
				// and raise nothing.
				if (_所得金額 == value) return;
				_所得金額 = value;
				OnPropertyChanged("所得金額");
			}
		}

		/// <summary>
		/// 一般障害者
		/// </summary>
		public virtual bool 一般障害者
		{
			get {return _一般障害者;}
			set
			{
				if (_一般障害者 == value) return;
				_一般障害者 = value;
				OnPropertyChanged("一般障害者");
			}
		}

		/// <summary>
		/// 特別障害者
		/// </summary>
		public virtual bool 特別障害者
		{
			get {return _特別障害者;}
			set
			{
				if (_特別障害者 == value) return;
				_特別障害者 = value;
				OnPropertyChanged("特別障害者");
			}
		}

		/// <summary>
		/// 調整
		/// </summary>
		public virtual bool 調整
		{
			get {return _調整;}
			set
			{
				if (_調整 == value) return;
				_調整 = value;
				OnPropertyChanged("調整");
			}
		}

		/// <summary>
		/// The null-conditional call skips raising when no handler is attached, and it runs
		/// handlers synchronously on the setter's thread.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
