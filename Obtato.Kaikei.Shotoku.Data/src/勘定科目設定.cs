/*
 * Holds one settings entry for a statement line item, serializable through DataContract: its
 * classification enums, name, id, an editability flag and the list of account entries under it.
 * Only the item name and the entry list raise PropertyChanged, and each does so only when the new
 * value differs; the list is compared by content. Equality checks the list element by element plus
 * every scalar property. The hash mixes a subset of those fields, so equal instances hash alike.
 * CollectionCompare serves both the list setter and the == operator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 勘定科目設定
    /// </summary>
    [DataContract()]
    public class 勘定科目設定 : INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanged Event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PropertyChanged Notify Trigger
        /// </summary>
        /// <param name="prop"></param>
        public void OnPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// 勘定科目設定
        /// </summary>
        public 勘定科目設定()
        {
            // Defaults give a non-null empty name and an empty list, so readers of a fresh
            // instance never see null in either.
            this.決算書項目Id = 0;
            this.申告区分 = ShinkokuKind.Aoiro;
            this.大区分 = DaiKBNType.Shisan;
            this.項目名変更可能か = false;
            this.貸借区分 = DC_Side.NoType;
            this.決算書項目名 = string.Empty; ;
            // The field is still null here, so CollectionCompare(null, empty list) returns false
            // and the empty list is stored; assigning null instead would leave the field null.
            this.勘定科目設定リスト = new List<勘定科目設定リスト項目>(); ;
            this.グループ種別 = 0;
            this.科目種別 = KamokuType.Ignore;
        }
        /// <summary>
        /// 科目種別
        /// </summary>
        [DataMember()]
        public KamokuType 科目種別 { set; get; }
        /// <summary>
        /// グループ種別
        /// </summary>
        [DataMember()]
        public int グループ種別 { set; get; }
        /// <summary>
        /// 申告区分
        /// </summary>
        [DataMember()]
        public ShinkokuKind 申告区分 { set; get; }
        /// <summary>
        /// 貸借区分
        /// </summary>
        [DataMember()]
        public DC_Side 貸借区分 { set; get; }
        /// <summary>
        /// 大区分
        /// </summary>
        [DataMember()]
        public DaiKBNType 大区分 { set; get; }
        /// <summary>
        /// 決算書項目名
        /// </summary>
        [DataMember()]
        public string 決算書項目名
        {
            set
            {
                // String != compares text, so assigning equal text raises no PropertyChanged.
                if (this.決算書項目名field != value)
                {
                    this.決算書項目名field = value;
                    OnPropertyChanged("決算書項目名");
                }
            }
            get
            {
                return this.決算書項目名field;
            }
        }
        private string 決算書項目名field;
        /// <summary>
        /// 決算書項目名_totalDigits
        /// </summary>
        public int 決算書項目名_totalDigits
        {
            get
            {
                // A fixed 14, independent of the current name; the setter above does not consult
                // it.
                return 14;
            }
        }
        /// <summary>
        /// 決算書項目Id
        /// </summary>
        [DataMember()]
        public int 決算書項目Id { set; get; }
        [DataMember()]
        /// <summary>
        /// 勘定科目設定リスト
        /// </summary>
        public List<勘定科目設定リスト項目> 勘定科目設定リスト
        {
            set
            {
                // Because the comparison is by content, a new list whose elements match the
                // current ones in order is not stored. For example, with current [x, y] and a new
                // [x2, y2] where x2.Equals(x) and y2.Equals(y), the field keeps the old list
                // instance and no event fires, so later edits to the new list are not seen through
                // this property.
                if (!勘定科目設定.CollectionCompare<勘定科目設定リスト項目>(this.勘定科目設定リストfield, value))
                {
                    this.勘定科目設定リストfield = value;
                    OnPropertyChanged("勘定科目設定リスト");
                }
            }
            get
            {
                return this.勘定科目設定リストfield;
            }
        }
        private List<勘定科目設定リスト項目> 勘定科目設定リストfield;
        /// <summary>
        /// 項目名変更可能か
        /// </summary>
        [DataMember()]
        public Boolean 項目名変更可能か { set; get; }

        /// <summary>
        /// 等号演算子
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(勘定科目設定 a, 勘定科目設定 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            // The lists must match in length, order and element Equals; then each scalar property
            // must match.
            return CollectionCompare<勘定科目設定リスト項目>(a.勘定科目設定リスト, b.勘定科目設定リスト) && a.グループ種別 == b.グループ種別 && a.科目種別 == b.科目種別 && a.決算書項目Id == b.決算書項目Id && a.決算書項目名 == b.決算書項目名 && a.項目名変更可能か == b.項目名変更可能か && a.申告区分 == b.申告区分 && a.貸借区分 == b.貸借区分 && a.大区分 == b.大区分;
        }

        /// <summary>
        /// 不等号演算子です
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(勘定科目設定 a, 勘定科目設定 b)
        {
            return !(a == b);
        }
        /// <summary>
        /// 等号オブジェクトです
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // The exact type must match, so an instance of a derived type is never equal to this
            // one.
            if (obj == null || obj.GetType() != typeof(勘定科目設定))
            {
                return false;
            }
            return this == (勘定科目設定)obj;
        }
        /// <summary>
        /// ハッシュコードを返すオーバーライド
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Only id, group type and name are mixed, all of which == also compares, so equal
            // objects get equal hashes. For example, id 3 and group 5 give 3 ^ 5 = 6, which is
            // then XORed with the name hash. The result changes whenever these properties change.
            return this.決算書項目Id ^ this.グループ種別 ^ (this.決算書項目名 == null ? 0 : this.決算書項目名.GetHashCode());
        }

        /// <summary>
        /// 文字列を返すオーバーライド
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString();
        }
        /// <summary>
        /// 中身を比較
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CollectionCompare<T>(List<T> field, List<T> value)
        {
            // Two null lists count as equal; exactly one null counts as different.
            if (field == null && value == null)
            {
                return true;
            }
            if (field == null || value == null)
            {
                return false;
            }
            if (field.Count != value.Count)
            {
                return false;
            }
            for (int i = 0; i < field.Count; i++)
            {
                // Elements are compared pairwise by position, so the same items in a different
                // order are unequal; a null element in field throws NullReferenceException.
                if (!field[i].Equals(value[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
