using System;
using System.Linq;
using System.Runtime.Serialization;
using Obtato.IxroTo.BizLogic.ProductApp;

namespace Obtato.IxroTo.BizLogic.Registration
{
    /// <summary>
    /// 製品登録番号を復号した内容です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class ObtatoRegNo
    {
        /// <summary>登録番号に使える文字 (数字、英大文字、区切りのハイフン)</summary>
        private const string TableSource = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-";

        [DataMember]
        private string text;

        internal ObtatoRegNo(string text)
        {
            this.text = text;
        }

        /// <summary>製品</summary>
        [DataMember]
        public Products Product { get; internal set; }

        /// <summary>グレード</summary>
        [DataMember]
        public Grades Grade { get; internal set; }

        /// <summary>通番</summary>
        [DataMember]
        public ulong Sequence { get; internal set; }

        /// <summary>この番号で使えるライセンス数</summary>
        [DataMember]
        public uint LicenseCount { get; internal set; }

        /// <summary>登録済みユーザー向けの番号かどうか</summary>
        [DataMember]
        public bool ForRegistedUser { get; internal set; }

        /// <summary>登録を省略する番号かどうか</summary>
        [DataMember]
        public bool IsSkip { get; internal set; }

        /// <summary>期間限定で登録を省略する番号かどうか</summary>
        [DataMember]
        public bool IsLimitedSkip { get; internal set; }

        /// <summary>すべての文字が登録番号に使える文字かどうかを返します。空は不可です。</summary>
        public static bool CheckAllTableSource(string obtatoRegNo)
        {
            return !string.IsNullOrEmpty(obtatoRegNo) && obtatoRegNo.All(c => TableSource.IndexOf(c) >= 0);
        }

        /// <summary>
        /// 登録番号を復号します。復号表は製品の保護コードの鍵で決まり、このソースはその鍵を持たない (保護コードは
        /// 空の仮の値) ため、どの番号も復号できず <see cref="ObtatoRegNoDecodeException"/> になります。
        /// </summary>
        public static ObtatoRegNo Decode(byte[] key, string obtatoRegNo)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (!CheckAllTableSource(obtatoRegNo))
            {
                throw new InvalidCharException();
            }
            throw new ObtatoRegNoDecodeException();
        }

        public override string ToString()
        {
            return this.text;
        }
    }

    /// <summary>
    /// 登録番号を復号できなかったときの例外です。
    /// </summary>
    [Serializable]
    public class ObtatoRegNoDecodeException : Exception
    {
        public ObtatoRegNoDecodeException()
            : base("製品登録番号を復号できません。")
        {
        }
    }

    /// <summary>
    /// 登録番号に使えない文字が含まれていたときの例外です。
    /// </summary>
    [Serializable]
    public class InvalidCharException : Exception
    {
        public InvalidCharException()
            : base("製品登録番号に使用できない文字が含まれています。")
        {
        }
    }
}
