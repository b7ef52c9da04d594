/*
 * Adds a text field, 種目, to the 所得内訳 row type that 申告書BPage2_V9 passes to CreateList for its 所得内訳
 * list.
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
    public class 申告書BPage2所得内訳_V9 : 申告書BPage2所得内訳_V3_0
    {
        private string _種目;

        /// <summary>
        /// 種目 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public string 種目
        {
            get
            {
                return this._種目;
            }
            set
            {
                // String == compares contents ordinally, so reassigning equal text is ignored, but
                // null and an empty string differ and do notify.
                if (this._種目 == value)
                {
                    return;
                }
                this._種目 = value;
                this.OnPropertyChanged("種目");
            }
        }
    }
}
