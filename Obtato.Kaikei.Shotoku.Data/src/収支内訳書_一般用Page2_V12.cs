/*
 * Extends the 収支内訳書 page-2 types with one field each: a nullable yes/no flag on the page class,
 * and a 登録番号または法人番号 string on the purchase row and on the sales row. Each setter writes its
 * backing field only when the new value really differs, and then calls the inherited
 * OnPropertyChanged with the property name. Assigning the value already held therefore causes no
 * notification. All three properties are serialized as the first element (Order 0) of their type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 収支内訳書（一般用）のデータがあるクラス
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "収支内訳書_一般用Page2_V12")]
    public class 収支内訳書_一般用Page2_V12 : 収支内訳書_一般用Page2_V8_0
    {
        #region data 会計24_v30_2_以降起動_Bizチェック
        /// <summary>会計24_v30_2_以降起動_Bizチェック</summary>
        protected Nullable<bool> _会計24_v30_2_以降起動_Bizチェック;

        /// <summary> 会計24_v30_2_以降起動_Bizチェック</summary>
        [DataMember]
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        virtual public Nullable<bool> 会計24_v30_2_以降起動_Bizチェック
        {
            set
            {
                // Value and presence are compared separately. GetValueOrDefault alone gives false
                // for both null and false, so the HasValue check is what makes a move from null to
                // false, or back, count as a change that is stored and reported.
                Nullable<bool> olde = this._会計24_v30_2_以降起動_Bizチェック;				
                Nullable<bool> newe = value;				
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
    /// 収支内訳書の_一般用(仕入金額)
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "収支内訳書_一般用Page2仕入金額_V12")]
    public class 収支内訳書_一般用Page2仕入金額_V12 : 収支内訳書_一般用Page2仕入金額
    {
		#region data 登録番号または法人番号

		/// <summary>登録番号または法人番号</summary>
		protected string _登録番号または法人番号;
		
		/// <summary>登録番号または法人番号</summary>
		[DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(Order=0)]
		virtual public string 登録番号または法人番号
		{
			// Null-safe string comparison: when both are null, the early return applies. Null and
			// the empty string differ, so switching between them stores and notifies.
			set
			{
				if((this._登録番号または法人番号 == value))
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
    }

    /// <summary>
    /// 収支内訳書の_一般用(売上金額)
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "収支内訳書_一般用Page2売上金額_V12")]
    public class 収支内訳書_一般用Page2売上金額_V12 : 収支内訳書_一般用Page2売上金額
    {
		#region data 登録番号または法人番号

		/// <summary>登録番号または法人番号</summary>
		protected string _登録番号または法人番号;
		
		/// <summary>登録番号または法人番号</summary>
		[DataMemberAttribute()]
		[System.Xml.Serialization.XmlElement(Order=0)]
		virtual public string 登録番号または法人番号
		{
			set
			{
				// The sales row uses the same rule as the purchase row: equal text returns early,
				// while any other string, including a move between null and empty, is stored and
				// reported.
				if((this._登録番号または法人番号 == value))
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
    }
}
