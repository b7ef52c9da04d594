using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 勘定科目設定リスト項目
    /// </summary>
    [DataContract()]
    public class 勘定科目設定リスト項目 : INotifyPropertyChanged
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
            // Only 勘定科目選択状態 calls this; the other properties change without notice.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// 決算書項目Id
        /// </summary>
        [DataMember()]
        public int 決算書項目Id { set; get; }
        /// <summary>
        /// 決算書項目名
        /// </summary>
        [DataMember()]
        public string 決算書項目名 { set; get; }
        /// <summary>
        /// タイトルか
        /// </summary>
        [DataMember()]
        public Boolean タイトルか { set; get; }
        /// <summary>
        /// システム勘定科目か
        /// </summary>
        [DataMember()]
        public Boolean システム勘定科目か { set; get; }
        /// <summary>
        /// 勘定科目名
        /// </summary>
        [DataMember()]
        public string 勘定科目名 { set; get; }
        /// <summary>
        /// 勘定科目Id
        /// </summary>
        [DataMember()]
        public int 勘定科目Id { set; get; }
        /// <summary>
        /// 貸借区分
        /// </summary>
        [DataMember()]
        public DC_Side 貸借区分 { set; get; }
        /// <summary>
        /// 科目グループ
        /// </summary>
        [DataMember()]
        public KamokuGroupContract 科目グループ { set; get; }
        /// <summary>
        /// 決算書項目ソートキー
        /// </summary>
        [DataMember()]
        public int 決算書項目ソートキー { set; get; }
        /// <summary>
        /// 科目リストソートキー
        /// </summary>
        [DataMember()]
        public int 科目リストソートキー { set; get; }
        /// <summary>
        /// 勘定科目選択状態
        /// </summary>
        [DataMember()]
        public 勘定科目選択状態 勘定科目選択状態
        {
            set
            {
                // This uses the content operator of 勘定科目選択状態, so a new instance with the same 選択状態
                // and 編集可能か is not stored and raises nothing. Changing 選択状態 on the held instance
                // raises no change on this object.
                if (this.勘定科目選択状態field != value)
                {
                    this.勘定科目選択状態field = value;
                    OnPropertyChanged("勘定科目選択状態");
                }
            }
            get
            {
                return this.勘定科目選択状態field;
            }
        }
        private 勘定科目選択状態 勘定科目選択状態field;
        /// <summary>
        /// 等号演算子
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(勘定科目設定リスト項目 a, 勘定科目設定リスト項目 b)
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
            // Both sort keys are left out, so items differing only in 決算書項目ソートキー or 科目リストソートキー
            // compare equal. The selection state compares by content and ignores 変更されたか.
            return a.タイトルか == b.タイトルか && a.勘定科目Id == b.勘定科目Id && a.勘定科目名 == b.勘定科目名 && a.システム勘定科目か == b.システム勘定科目か && CompareKamokuGroup(a.科目グループ, b.科目グループ) && a.貸借区分 == b.貸借区分 && a.勘定科目選択状態 == b.勘定科目選択状態 && a.決算書項目Id == b.決算書項目Id && a.決算書項目名 == b.決算書項目名;
        }
        private static bool CompareKamokuGroup(KamokuGroupContract a, KamokuGroupContract b)
        {
            // The same instance, or both null, counts as equal.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (a == null || b == null)
            {
                return false;
            }
            // Beyond the null checks, group equality is decided entirely by IsEqualKBN.
            return a.IsEqualKBN(b);
        }
        /// <summary>
        /// 不等号演算子です
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(勘定科目設定リスト項目 a, 勘定科目設定リスト項目 b)
        {
            return !(a == b);
        }
        /// <summary>
        /// ハッシュコードを返すオーバーライド
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + this.勘定科目Id;
                hash = hash * 31 + this.決算書項目Id;
                hash = hash * 31 + this.タイトルか.GetHashCode();
                hash = hash * 31 + this.システム勘定科目か.GetHashCode();
                hash = hash * 31 + (this.勘定科目名 == null ? 0 : this.勘定科目名.GetHashCode());
                hash = hash * 31 + (this.決算書項目名 == null ? 0 : this.決算書項目名.GetHashCode());
                return hash;
            }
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
        /// 等号オブジェクトです
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // Only the exact type qualifies, so derived instances never equal one of this class.
            if (obj == null || obj.GetType() != typeof(勘定科目設定リスト項目))
            {
                return false;
            }
            return this == (勘定科目設定リスト項目)obj;
        }
    }
}
