using System;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 勘定科目選択状態
    /// </summary>
    [DataContract()]
    public class 勘定科目選択状態
    {
        private Boolean isChecked;
        /// <summary>
        /// This is not a data member, so it is never serialized.
        /// </summary>
        private Boolean isChanged;

        /// <summary>
        /// 勘定科目選択状態
        /// </summary>
        public 勘定科目選択状態()
        {
            this.isChecked = false;
            this.編集可能か = true;
            this.isChanged = false;
        }
        /// <summary>
        /// 勘定科目選択状態
        /// </summary>
        public 勘定科目選択状態(Boolean 選択状態, Boolean 編集可能か)
        {
            this.isChecked = 選択状態;
            this.編集可能か = 編集可能か;
            // The given state becomes the baseline, so a new instance never reports a change.
            this.isChanged = false;
        }
        /// <summary>
        /// 編集可能か
        /// </summary>
        [DataMember()]
        public Boolean 編集可能か { set; get; }
        /// <summary>
        /// 選択状態
        /// </summary>
        [DataMember()]
        public Boolean 選択状態
        {
            // DataContractSerializer assigns through this setter starting from false, so a
            // deserialized true leaves 変更されたか true. This class raises no change notifications.
            set
            {
                // Assigning the current value leaves 変更されたか untouched.
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    // This toggles rather than sets, so it tracks whether the value differs from
                    // the baseline. For example, false→true gives true, and going back to false
                    // gives false again.
                    this.isChanged = !(this.isChanged);
                }
            }
            get
            {
                return isChecked;
            }
        }
        /// <summary>
        /// 変更されたか
        /// </summary>
        public Boolean 変更されたか
        {
            get
            {
                return this.isChanged;
            }
        }
        /// <summary>
        /// 等号演算子
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(勘定科目選択状態 a, 勘定科目選択状態 b)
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
            // 変更されたか is ignored, so two states differing only in it compare equal.
            return a.選択状態 == b.選択状態 && a.編集可能か == b.編集可能か;
        }

        /// <summary>
        /// 不等号演算子です
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(勘定科目選択状態 a, 勘定科目選択状態 b)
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
            if (obj == null || obj.GetType() != typeof(勘定科目選択状態))
            {
                return false;
            }
            return this == (勘定科目選択状態)obj;
        }
        /// <summary>
        /// ハッシュコードを返すオーバーライド
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return this.選択状態.GetHashCode() ^ (this.編集可能か.GetHashCode() << 1);
        }

        /// <summary>
        /// 文字列を返すオーバーライド
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
