/*
 * Exposes one fixed-width string field, rfdName, stored at offset 0 with length
 * PRN_RFD_NAME_LEN_PLUS1 in a buffer managed by StructWrapper, and converts it to and from a
 * ChohyoSetting XML element.
 */
using System;
using System.Xml.Linq;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    public class PRINT_SETTING_CHOHYO : StructWrapper
    {
        public const int PRN_RFD_NAME_LEN_PLUS1 = 41;

        /// <summary>
        /// 帳票名
        /// </summary>
        public string rfdName
        {
            get { return this.GetValue(0, PRN_RFD_NAME_LEN_PLUS1); }
            set { this.SetValue(0, PRN_RFD_NAME_LEN_PLUS1, value); }
        }

        public PRINT_SETTING_CHOHYO(IntPtr buffer) : base(buffer) { }
        public PRINT_SETTING_CHOHYO(IntPtr buffer, bool flg) : base(buffer, flg) { }
        #region 追加



        /// <summary>
        /// Sizes the new buffer for just this one field before the setter writes into it; a missing
        /// rfdName child makes Element return null, and the Value access then throws.
        /// </summary>
        public PRINT_SETTING_CHOHYO(XElement ChohyoSetting)
            : base(PRN_RFD_NAME_LEN_PLUS1)
        {
            rfdName = ChohyoSetting.Element("rfdName").Value;
        }


        public override XElement GetXElement()
        {
            return new XElement("ChohyoSetting", new XElement("rfdName", rfdName));
        }
        #endregion
    }
}
