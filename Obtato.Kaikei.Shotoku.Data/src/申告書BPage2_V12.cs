/*
 * Overrides how 申告書BPage2_V12 fills its 扶養控除_V2 list, so that padding rows are created as
 * 申告書BPage2扶養親族_V12. 申告書BPage2_V13 is registered for both serializers as a derived type that may
 * appear.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 申告書BPage2_V12
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V13))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書BPage2_V12")]
    [KnownType(typeof(申告書BPage2_V13))]
    public class 申告書BPage2_V12 : 申告書BPage2_V11
    {
        /// <summary>
        /// 扶養親族リストの不足分を補う
        /// </summary>
        protected override void 扶養控除リスト作成()
        {
            // Pads from the current count up to 扶養控除_項目数 and never removes rows. With 2 entries
            // and a limit of 5, three new rows are added; with 5 or more entries, nothing happens.
            for (int i = 扶養控除_V2.Count; i < 扶養控除_項目数; i++)
            {
                this.扶養控除_V2.Add(new 申告書BPage2扶養親族_V12());
            }
        }
    }
}
