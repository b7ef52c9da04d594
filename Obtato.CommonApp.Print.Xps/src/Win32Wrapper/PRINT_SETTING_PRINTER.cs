/*
 * Maps a small packed record onto four properties: the Int16 kyushiHoho at offset 0, an int
 * hMarginType at 2, and two doubles at 6 and 14, for a size of 22. Each property reads or writes
 * its fixed offset through StructWrapper, and the XElement constructor and GetXElement convert the
 * record to and from a PrinterSetting element with one child per field.
 */
using System;
using System.Xml.Linq;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    public class PRINT_SETTING_PRINTER : StructWrapper
    {
        #region オフセット
        /// <summary>
        /// Offsets are hard-coded and packed with no padding: hMarginType directly follows the
        /// 2-byte kyushiHoho, and hMargin at 6 is not 8-aligned.
        /// </summary>
        private const int _offset_kyushiHoho = 0;
        private const int _offset_hMarginType = 2;
        private const int _offset_hMargin = 2 + sizeof(int);
        private const int _offset_vMargin = 2 + sizeof(int) + sizeof(double);
        #endregion オフセット

        /// <summary>
        /// 2 + 4 + 8 + 8 = 22, the size the XElement constructor allocates.
        /// </summary>
        private const int _size_PRINT_SETTING_PRINTER = 2 + sizeof(int) + sizeof(double) + sizeof(double);

        /// <summary>
        /// 給紙方法
        /// 1:通常        3:両面
        /// 101:2‐上  102:2-下
        /// 201:4-両面短辺右上  202:4-両面短辺右下  203:4-両面短辺左上  204:4-両面短辺左下
        /// 211:4-両面長辺右上  212:4-両面長辺右下  213:4-両面長辺左上  214:4-両面長辺左下
        /// </summary>
        public Int16 kyushiHoho
        {
            get { return GetValue<Int16>(_offset_kyushiHoho); }
            set { SetValue<Int16>(_offset_kyushiHoho, value); }
        }
        /// <summary>
        /// 余白選択
        /// </summary>
        public int hMarginType
        {
            // Unlike the form record's Int16, this hMarginType is a 4-byte int, which is why
            // hMargin starts at 2 + 4.
            get { return GetValue<int>(_offset_hMarginType); }
            set { SetValue<int>(_offset_hMarginType, value); }
        }
        /// <summary>
        /// 印刷位置(左右)
        /// </summary>
        public double hMargin
        {
            get { return GetValue<double>(_offset_hMargin); }
            set { SetValue<double>(_offset_hMargin, value); }
        }
        /// <summary>
        /// 印刷位置(上下)
        /// </summary>
        public double vMargin
        {
            get { return GetValue<double>(_offset_vMargin); }
            set { SetValue<double>(_offset_vMargin, value); }
        }


        public PRINT_SETTING_PRINTER(IntPtr buffer) : base(buffer) { }
        public PRINT_SETTING_PRINTER(IntPtr buffer, bool flg) : base(buffer, flg) { }
        #region 追加


        /// <summary>
        /// Allocates the 22-long buffer before setting any field; each child must be present and
        /// parsable, or the null from Element or the Parse call throws.
        /// </summary>
        public PRINT_SETTING_PRINTER(XElement PrinterSetting)
            : base(_size_PRINT_SETTING_PRINTER)
        {
            kyushiHoho   = Int16.Parse(PrinterSetting.Element("kyushiHoho").Value);
            hMarginType  = Int32.Parse(PrinterSetting.Element("hMarginType").Value);
            hMargin      = Double.Parse(PrinterSetting.Element("hMargin").Value);
            vMargin      = Double.Parse(PrinterSetting.Element("vMargin").Value);
        }


        public override XElement GetXElement()
        {
            return new XElement("PrinterSetting",
                new XElement("kyushiHoho", kyushiHoho),
                new XElement("hMarginType", hMarginType),
                new XElement("hMargin", hMargin),
                new XElement("vMargin", vMargin));
        }
        #endregion

    }
}
