/*
 * Groups the widow or single-parent category with the list of retirement-income spouse rows,
 * raising PropertyChanged when either one is replaced.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRoot]
	[DataContractAttribute]
	public class 退職所得配偶者 : INotifyPropertyChanged
	{
		protected 寡婦ひとり親控除区分 _寡婦ひとり親区分;
		/// <summary>
		/// Starts null until assigned.
		/// </summary>
		protected ObservableCollection<退職所得配偶者明細> _退職所得配偶者明細;

		/// <summary>
		/// 寡婦・ひとり親控除
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=0)]
		public virtual 寡婦ひとり親控除区分 寡婦ひとり親区分
		{
			get {return _寡婦ひとり親区分;}
			set 
			{
				if (_寡婦ひとり親区分 == value) return;
				_寡婦ひとり親区分 = value;
				OnPropertyChanged("寡婦ひとり親区分");
			}
		}

		/// <summary>
		/// 退職所得配偶者明細
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=1)]
		public virtual ObservableCollection<退職所得配偶者明細> 退職所得配偶者明細
		{
			get {return _退職所得配偶者明細;}
			set 
			{
				// Reference comparison only: adding or removing rows inside the collection does
				// not reach this class's PropertyChanged, only the collection's own
				// CollectionChanged.
				if ((object)_退職所得配偶者明細 == (object)value) return;
				_退職所得配偶者明細 = value;
				OnPropertyChanged("退職所得配偶者明細");
			}
		}

		/// <summary>
		/// Raises nothing when no handler is attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
