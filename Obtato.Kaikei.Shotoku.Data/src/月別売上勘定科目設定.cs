/*
 * Defines value equality for a monthly account entry and for a revenue setting that holds a list
 * of such entries. 月別勘定科目 compares Id, name and selection. 月別売上勘定科目設定 compares its list through
 * 勘定科目設定.CollectionCompare, then its id and item kind. The list setter uses the same comparison to
 * skip both the assignment and the change notification when the new list compares equal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 月別勘定科目
    /// </summary>
    [DataContract]
    public class 月別勘定科目
    {
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// 科目名-勘定科目から引いてきた科目名
        /// </summary>
        [DataMember]
        public string 科目名 { get; set; }

        /// <summary>
        /// 選択状態-ユーザにより、出力対象が絞り込まれているかどうか
        /// </summary>
        [DataMember]
        public bool 選択状態 { get; set; }

        public static bool operator ==(月別勘定科目 a, 月別勘定科目 b)
        {
            // The reference check comes first, so two nulls are equal and the same instance
            // returns at once; the casts to object keep these checks from recursing into this
            // operator.
            if ((object)a == (object)b)
            {
                return true;
            }

            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return a.Id == b.Id && a.科目名 == b.科目名 && a.選択状態 == b.選択状態;
        }

        public static bool operator !=(月別勘定科目 a, 月別勘定科目 b)
        {
            return (a == b) ? false : true;
        }

        public override bool Equals(object obj)
        {
            Type t = typeof(月別勘定科目);
            // This requires the exact type, so an instance of a subclass never equals a 月別勘定科目.
            if (obj == null || obj.GetType() != t)
            {
                return false;
            }

            return this == (月別勘定科目)obj;
        }

        public override int GetHashCode()
        {
            // 選択状態 is left out, which still gives equal objects equal hashes; for Id 5 and a null
            // name the hash is 5.
            return this.Id ^ (this.科目名 == null ? 0 : this.科目名.GetHashCode());
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }

    /// <summary>
    /// 収入取引に関わる勘定科目を記録する項目（売り上げ、雑収入等）
    /// </summary>
    [DataContract]
    public class 月別売上勘定科目設定 : INotifyPropertyChanged
    {
        private List<月別勘定科目> 月別勘定科目リストfield;

        /// <summary>
        /// プロパティ変更イベントハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        /// <param name="prop">変更されたプロパティ名</param>
        public void OnPropertyChanged(string prop)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this,
                    new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// 科目データに記載されている項目のId。科目データは更新されていく可能性があるため、勘定科目名ではなくIdで保持する。
        /// </summary>
        [DataMember]
        public int 科目データId { get; set; }

        /// <summary>
        /// 月単位の科目データのリスト
        /// </summary>
        [DataMember]
        public List<月別勘定科目> 月別勘定科目リスト
        {
            get { return this.月別勘定科目リストfield; }
            set
            {
                // When CollectionCompare reports the lists equal, the field keeps the old list and
                // no event is raised.
                if (!勘定科目設定.CollectionCompare<月別勘定科目>(this.月別勘定科目リストfield, value))
                {
                    this.月別勘定科目リストfield = value;
                    this.OnPropertyChanged("月別勘定科目リスト");
                }
            }
        }

        /// <summary>
        /// 項目ID-設定名と紐付けるための記号
        /// </summary>
        [DataMember]
        public 売り上げ種別 項目ID { get; set; }

        /// <summary>
        /// 実際に表示するうえでの項目名
        /// </summary>
        public string 項目名
        {
            get
            {
                // This gives the enum member's name, or its number when 項目ID holds an undefined
                // value.
                return this.項目ID.ToString();
            }
        }

        public override int GetHashCode()
        {
            // The list is not hashed, and equal settings share 科目データId and 項目ID, so their hashes
            // agree. Both values are settable, so changing them after the object is added to a
            // hashed set changes its hash.
            return this.科目データId ^ this.項目ID.GetHashCode();
        }
        
        public override string ToString()
        {
            return base.ToString();
        }

        public static bool operator ==(月別売上勘定科目設定 a, 月別売上勘定科目設定 b)
        {
            if ((object)a == (object)b)
            {
                return true;
            }

            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            // The list comparison runs before the cheaper id checks.
            if (!勘定科目設定.CollectionCompare<月別勘定科目>(a.月別勘定科目リスト, b.月別勘定科目リスト))
            {
                return false;
            }

            return a.科目データId == b.科目データId && a.項目ID == b.項目ID;
        }

        public static bool operator !=(月別売上勘定科目設定 a, 月別売上勘定科目設定 b)
        {
            return (a == b) ? false : true;
        }

        public override bool Equals(object obj)
        {
            Type t = typeof(月別売上勘定科目設定);
            if (obj == null || obj.GetType() != t)
            {
                return false;
            }

            return this == (月別売上勘定科目設定)obj;
        }
    }
}
