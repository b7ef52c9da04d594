/*
 * Wraps a 送信票_その他の書類 record for data binding. The constructor copies 関係項目等 and 書類名 into Article
 * and Title. Edits raise PropertyChanged but reach the record only when Commit writes both back
 * and sets Typed提出区分 from whether Title has text. Changing Title also recomputes the read-only
 * Submit text to match.
 */
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.eTax.Config
{
	public class MiscItemView : INotifyPropertyChanged
	{
		public MiscItemView(送信票_その他の書類 raw)
		{
			this._raw	= raw;
			this.Article= raw.関係項目等;
			this.Title	= raw.書類名;
		}

		#region プロパティ
		public string Article
		{
			get { return this._article;}
			set
			{
				// Null is compared as empty, so null over an empty Article is ignored, while null
				// over existing text is stored.
				if (this._article == ( value ?? string.Empty )) return;
				this._article = value;
				this.OnPropertyChanged("Article");
			}
		}

		public string Title
		{
			get { return this._title; }
			set
			{
				if (this._title == value) return;
				this._title = value;
				this.OnPropertyChanged("Title");
				this.Submit =  string.IsNullOrEmpty( this._title ) ? "" : "郵送等";
				this.OnPropertyChanged("Submit");
			}
		}

		public string Submit
		{
			get;
			private set;
		}

		#endregion

		#region INotifyPropertyChanged メンバ

		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged == null) return;
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region メソッド

		public void Commit()
		{
			this._raw.関係項目等= this.Article;
			this._raw.書類名	= this.Title;
			this._raw.Typed提出区分 = string.IsNullOrEmpty( this.Title ) ? SoshinhyoTeishutsuKBN.無記名 : SoshinhyoTeishutsuKBN.郵送等;
		}

		#endregion


		private 送信票_その他の書類 _raw;
		private string _article = string.Empty;
		private string _title = string.Empty;
	}
}
