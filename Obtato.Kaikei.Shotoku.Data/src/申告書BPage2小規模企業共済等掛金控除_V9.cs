/*
 * Adds one nullable decimal, うち年末調整等以外, to the 小規模企業共済等掛金控除 row. 申告書BPage2_V9 requests two of
 * these rows. The setter skips unchanged values and reports real changes through the inherited
 * OnPropertyChanged.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [XmlRoot(IsNullable = true)]
    [DataContract]
    public class 申告書BPage2小規模企業共済等掛金控除_V9 : 申告書BPage2小規模企業共済等掛金控除
    {
        private decimal? _うち年末調整等以外;

        /// <summary>
        /// うち年末調整等以外 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public decimal? うち年末調整等以外
        {
            get
            {
                return this._うち年末調整等以外;
            }
            set
            {
                // Null to null counts as no change and raises nothing.
                if (this._うち年末調整等以外 == value)
                {
                    return;
                }
                this._うち年末調整等以外 = value;
                this.OnPropertyChanged("うち年末調整等以外");
            }
        }
    }
}
