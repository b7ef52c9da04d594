/*
 * Adds one nullable decimal, 公的年金等以外の合計所得金額, to the page-1 その他 record; it serializes as an XML
 * element and data member, and its setter calls the inherited OnPropertyChanged only on a real
 * change.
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
    public class 申告書BPage1その他_V9 : 申告書BPage1その他
    {
        private decimal? _公的年金等以外の合計所得金額;

        /// <summary>
        /// 公的年金等以外の合計所得金額 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public decimal? 公的年金等以外の合計所得金額
        {
            get
            {
                return this._公的年金等以外の合計所得金額;
            }
            set
            {
                // Lifted decimal? equality treats null and null as equal, and 1.0m and 1.00m as
                // equal, so a new scale alone keeps the old value.
                if (this._公的年金等以外の合計所得金額 == value)
                {
                    return;
                }
                this._公的年金等以外の合計所得金額 = value;
                this.OnPropertyChanged("公的年金等以外の合計所得金額");
            }
        }
    }
}
