/*
 * Models page 3 of 青色申告決算書_一般用: a list of sales rows and a list of purchase rows, each with an
 * 上記以外 amount, a 計 and a 差額, plus a nullable flag. The page owns two ObservableCollections of row
 * objects. Each row implements INotifyPropertyChanged itself and carries a registration or
 * corporate number, a counterparty name object, a 所在地 object and an amount. Every setter stores
 * and notifies only on change: by reference identity for collections and nested objects, by value
 * for strings, and by value plus presence for nullable numbers. The 計 and 差額 values are stored as
 * assigned; nothing in these classes sums the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 青色申告決算書_一般用Page3(売上仕入内訳書)
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青色申告決算書_一般用Page3_V12")]
    public class 青色申告決算書_一般用Page3_V12 : 青色申告決算書_一般用Page3
    {
        #region data 売上金額
        /// <summary>売上金額</summary>
        protected ObservableCollection<青色申告決算書_一般用Page3売上金額> _売上金額;

        /// <summary> 売上金額</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        virtual public ObservableCollection<青色申告決算書_一般用Page3売上金額> 売上金額
        {
            set
            {
                // Reference comparison: assigning the same collection instance is ignored, but a
                // new collection with identical contents replaces the old one and notifies. Rows
                // added to or removed from the collection never pass through this setter; those
                // changes surface only through the collection's own CollectionChanged event.
                if ((object.ReferenceEquals(this._売上金額, value) != true))
                {
                    this._売上金額 = value;
                    this.OnPropertyChanged("売上金額");
                }
            }
            // Returns the live collection held in the field, so callers that add rows change this
            // page directly. Because the property carries XmlElement, XmlSerializer writes each
            // row as its own 売上金額 element directly under the page, with no wrapping list element.
            get
            {
                return this._売上金額;
            }
        }
        
        #endregion


        #region data 売上金額_上記以外
        /// <summary>売上金額_上記以外</summary>
        protected Nullable<decimal> _売上金額_上記以外;

        /// <summary> 売上金額_上記以外</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        virtual public Nullable<decimal> 売上金額_上記以外
        {
            set
            {
                Nullable<decimal> olde = this._売上金額_上記以外;
                Nullable<decimal> newe = value;
                // Value and presence are compared separately. null→0 is a change because HasValue
                // differs. 1.0→1.00 is not a change, since both GetValueOrDefault results are
                // equal decimals.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault())
                    || (olde.HasValue != newe.HasValue))
                {
                    this._売上金額_上記以外 = value;
                    this.OnPropertyChanged("売上金額_上記以外");
                }
            }
            get
            {
                return this._売上金額_上記以外;
            }
        }
        #endregion


        #region data 売上金額_計
        /// <summary>売上金額_計</summary>
        protected Nullable<decimal> _売上金額_計;

        /// <summary> 売上金額_計</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        virtual public Nullable<decimal> 売上金額_計
        {
            set
            {
                Nullable<decimal> olde = this._売上金額_計;
                Nullable<decimal> newe = value;
                // The total is stored as given; nothing recalculates it when rows in 売上金額 change.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault())
                    || (olde.HasValue != newe.HasValue))
                {
                    this._売上金額_計 = value;
                    this.OnPropertyChanged("売上金額_計");
                }
            }
            get
            {
                return this._売上金額_計;
            }
        }
        #endregion

        #region data 売上収入金額差額
        /// <summary>売上収入金額差額</summary>
        protected Nullable<decimal> _売上収入金額差額;

        /// <summary> 売上収入金額差額</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        virtual public Nullable<decimal> 売上収入金額差額
        {
            set
            {
                Nullable<decimal> olde = this._売上収入金額差額;
                Nullable<decimal> newe = value;
                // Stored exactly as assigned; no code here derives it from 売上金額_計 or any other
                // field.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault())
                    || (olde.HasValue != newe.HasValue))
                {
                    this._売上収入金額差額 = value;
                    this.OnPropertyChanged("売上収入金額差額");
                }
            }
            get
            {
                return this._売上収入金額差額;
            }
        }
        #endregion


        #region data 仕入金額
        /// <summary>仕入金額</summary>
        protected ObservableCollection<青色申告決算書_一般用Page3仕入金額> _仕入金額;

        /// <summary> 仕入金額</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("仕入金額",Order = 4)]
        virtual public ObservableCollection<青色申告決算書_一般用Page3仕入金額> 仕入金額
        {
            set
            {
                // Reference comparison, as for 売上金額. Row edits inside the collection are not seen
                // here, and the collection's rows are written as repeated 仕入金額 elements.
                if ((object.ReferenceEquals(this._仕入金額, value) != true))
                {
                    this._仕入金額 = value;
                    this.OnPropertyChanged("仕入金額");
                }
            }
            get
            {
                return this._仕入金額;
            }
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public 青色申告決算書_一般用Page3_V12()
        {
            // Both lists start empty rather than null, so rows can be added right after
            // construction without a null check. XmlSerializer runs this constructor before
            // reading. DataContractSerializer does not call constructors, so a list absent from
            // such data stays null.
            _売上金額 = new ObservableCollection<青色申告決算書_一般用Page3売上金額>() {  };
            _仕入金額 = new ObservableCollection<青色申告決算書_一般用Page3仕入金額>() { };


        }
        #endregion


        #region data 仕入金額_上記以外
        /// <summary>仕入金額_上記以外</summary>
        protected Nullable<decimal> _仕入金額_上記以外;

        /// <summary> 仕入金額_上記以外</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        virtual public Nullable<decimal> 仕入金額_上記以外
        {
            set
            {
                Nullable<decimal> olde = this._仕入金額_上記以外;
                Nullable<decimal> newe = value;
                // Same value-and-presence rule as 売上金額_上記以外.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault())
                    || (olde.HasValue != newe.HasValue))
                {
                    this._仕入金額_上記以外 = value;
                    this.OnPropertyChanged("仕入金額_上記以外");
                }
            }
            get
            {
                return this._仕入金額_上記以外;
            }
        }
        #endregion


        #region data 仕入金額_計
        /// <summary>仕入金額_計</summary>
        protected Nullable<decimal> _仕入金額_計;

        /// <summary> 仕入金額_計</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        virtual public Nullable<decimal> 仕入金額_計
        {
            set
            {
                Nullable<decimal> olde = this._仕入金額_計;
                Nullable<decimal> newe = value;
                // Stored as given, like 売上金額_計; it is not kept in step with the 仕入金額 rows.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault())
                    || (olde.HasValue != newe.HasValue))
                {
                    this._仕入金額_計 = value;
                    this.OnPropertyChanged("仕入金額_計");
                }
            }
            get
            {
                return this._仕入金額_計;
            }
        }
        #endregion


        #region data 仕入金額差額
        /// <summary>仕入金額差額</summary>
        protected Nullable<decimal> _仕入金額差額;

        /// <summary> 仕入金額差額</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        virtual public Nullable<decimal> 仕入金額差額
        {
            set
            {
                Nullable<decimal> olde = this._仕入金額差額;
                Nullable<decimal> newe = value;
                // Stored exactly as assigned; nothing derives it from 仕入金額_計.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault())
                    || (olde.HasValue != newe.HasValue))
                {
                    this._仕入金額差額 = value;
                    this.OnPropertyChanged("仕入金額差額");
                }
            }
            get
            {
                return this._仕入金額差額;
            }
        }
        #endregion


        #region data 会計24_v30_2_以降起動_Bizチェック
        /// <summary>会計24_v30_2_以降起動_Bizチェック</summary>
        protected Nullable<bool> _会計24_v30_2_以降起動_Bizチェック;
        
        /// <summary> 会計24_v30_2_以降起動_Bizチェック</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        virtual public Nullable<bool> 会計24_v30_2_以降起動_Bizチェック
        {
            set
            {
                Nullable<bool> olde = this._会計24_v30_2_以降起動_Bizチェック;				
                Nullable<bool> newe = value;				
                // Null and false both give false from GetValueOrDefault, so the HasValue check is
                // what makes a move between them count as a change.
                if ((olde.GetValueOrDefault() != newe.GetValueOrDefault()) 
                            || (olde.HasValue != newe.HasValue))
                {
                    this._会計24_v30_2_以降起動_Bizチェック = value;
                    this.OnPropertyChanged("会計24_v30_2_以降起動_Bizチェック");
                }
            }
            get
            {
                return this._会計24_v30_2_以降起動_Bizチェック;
            }
        }
        
        #endregion
    }

    /// <summary>
    /// 売上金額の内訳
    /// </summary>
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [DataContract]
    public class 青色申告決算書_一般用Page3売上金額 : INotifyPropertyChanged
    {

        #region data 登録番号または法人番号

        /// <summary>登録番号または法人番号</summary>
        protected string _登録番号または法人番号;

        /// <summary>登録番号または法人番号</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        virtual public string 登録番号または法人番号
        {
            set
            {
                // Early return when unchanged. String == compares text, so both null counts as
                // equal, while null and empty differ.
                if ((this._登録番号または法人番号 == value))
                {
                    return;
                }

                this._登録番号または法人番号 = value;
                this.OnPropertyChanged("登録番号または法人番号");
            }
            get
            {
                return this._登録番号または法人番号;
            }
        }
        #endregion

        #region data 売上先名
        /// <summary>売上先名</summary>
        protected 得意先Type _売上先名;

        /// <summary>売上先名</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        virtual public 得意先Type 売上先名
        {
            set
            {
                // Reference comparison: a different 得意先Type object with the same contents still
                // replaces the old one and notifies. Edits made inside the existing object are not
                // reported by this row.
                if ((object.ReferenceEquals(this._売上先名, value) != true))
                {
                    this._売上先名 = value;
                    this.OnPropertyChanged("売上先名");
                }
            }
            get
            {
                return this._売上先名;
            }
        }
        #endregion


        #region data 所在地
        /// <summary>所在地</summary>
        protected 住所1行Type _所在地;

        /// <summary>所在地</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        virtual public 住所1行Type 所在地
        {
            set
            {
                // Same reference rule as 売上先名: only a different 住所1行Type instance is stored and
                // reported.
                if((object.ReferenceEquals(this._所在地, value) != true))
                {
                    this._所在地 = value;
                    this.OnPropertyChanged("所在地");
                }
            }
            get
            {
                return this._所在地;
            }
        }		
		#endregion


		#region data 売上金額
		/// <summary>売上金額</summary>
		protected Nullable<decimal> _売上金額;
		
		/// <summary> 売上金額</summary>
		[DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=3)]
		virtual public Nullable<decimal> 売上金額
		{
			set
			{
				Nullable<decimal> olde = this._売上金額;				
				Nullable<decimal> newe = value;				
				// null→0 counts as a change because presence differs, while 5→5.0 does not, since
				// the two decimals are equal.
				if ((olde.GetValueOrDefault() != newe.GetValueOrDefault()) 
							|| (olde.HasValue != newe.HasValue))
				{
					this._売上金額 = value;
					this.OnPropertyChanged("売上金額");
				}
			}
			get
			{
				return this._売上金額;
			}
		}		
		#endregion


        /// <summary>初期化</summary>
        public 青色申告決算書_一般用Page3売上金額()
        {
            // Creates empty nested objects, so 所在地 and 売上先名 are non-null from the start and their
            // members can be set or bound at once.
            _所在地 = new 住所1行Type() { };
            _売上先名 = new 得意先Type() { };


        }

        #region implementation

        ///<summary>Entity内のProperty値が変更したさいに呼び出されます</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        ///<summary>Entity内のProperty値が変更したさいに呼び出されます</summary>
        ///<param name="propertyName">変更したプロパティ名</param>
        virtual public void OnPropertyChanged(string propertyName)
        {
            // This method is public and virtual, so outside code can raise a notification for this
            // row and derived rows can replace how it is raised. The local copy keeps the check
            // and the call on one delegate.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

    }

    /// <summary>
    /// 仕入金額の内訳
    /// </summary>
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [DataContract]
    public class 青色申告決算書_一般用Page3仕入金額 : INotifyPropertyChanged
    {
        #region data 登録番号または法人番号

        /// <summary>登録番号または法人番号</summary>
        protected string _登録番号または法人番号;

        /// <summary>登録番号または法人番号</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        virtual public string 登録番号または法人番号
        {
            set
            {
                // Same early-return string rule as the sales row: both null is equal, while null
                // and empty differ.
                if ((this._登録番号または法人番号 == value))
                {
                    return;
                }

                this._登録番号または法人番号 = value;
                this.OnPropertyChanged("登録番号または法人番号");
            }
            get
            {
                return this._登録番号または法人番号;
            }
        }
        #endregion

        #region data 仕入先名
        /// <summary>仕入先名</summary>
        protected 得意先Type _仕入先名;
        
        /// <summary>仕入先名</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        virtual public 得意先Type 仕入先名
        {
            set
            {
                // Reference comparison: only a different 得意先Type instance is stored, and edits
                // inside the current one are not reported here.
                if((object.ReferenceEquals(this._仕入先名, value) != true))
                {
                    this._仕入先名 = value;
                    this.OnPropertyChanged("仕入先名");
                }
            }
            get
            {
                return this._仕入先名;
            }
        }		
		#endregion


        #region data 所在地
        /// <summary>所在地</summary>
        protected 住所1行Type _所在地;
        
        /// <summary>所在地</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        virtual public 住所1行Type 所在地
        {
            set
            {
                // Same reference rule for 所在地 as for 仕入先名.
                if((object.ReferenceEquals(this._所在地, value) != true))
                {
                    this._所在地 = value;
                    this.OnPropertyChanged("所在地");
                }
            }
            get
            {
                return this._所在地;
            }
        }		
		#endregion


		#region data 仕入金額
		/// <summary>仕入金額</summary>
		protected Nullable<decimal> _仕入金額;
		
		/// <summary> 仕入金額</summary>
		[DataMemberAttribute()]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=3)]
		virtual public Nullable<decimal> 仕入金額
		{
			set
			{
				Nullable<decimal> olde = this._仕入金額;				
				Nullable<decimal> newe = value;				
				// Value and presence are compared separately, so null→0 notifies while 2.0→2.00
				// does not.
				if ((olde.GetValueOrDefault() != newe.GetValueOrDefault()) 
							|| (olde.HasValue != newe.HasValue))
				{
					this._仕入金額 = value;
					this.OnPropertyChanged("仕入金額");
				}
			}
			get
			{
				return this._仕入金額;
			}
		}		
        #endregion

        /// <summary>初期化</summary>
        public 青色申告決算書_一般用Page3仕入金額()
        {
            // Starts both nested objects empty and non-null, matching the sales row, so their
            // members can be filled immediately.
            _所在地 = new 住所1行Type() { };
            _仕入先名 = new 得意先Type() { };


        }

        #region implementation

        ///<summary>Entity内のProperty値が変更したさいに呼び出されます</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        ///<summary>Entity内のProperty値が変更したさいに呼び出されます</summary>
        ///<param name="propertyName">変更したプロパティ名</param>
        virtual public void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local, so the null check and the invocation see the same
            // delegate; with no subscribers, nothing is raised.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
