using System;
using System.Xml.Serialization;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    /// <summary>
    /// 印刷設定: the header/footer settings of a form, read from and written to its file.
    /// </summary>
    public class HeaderFooterPrintConfig : NenchoSettingConfig
    {
        [XmlElement("帳票タイトル")]
        public string Title { get; set; }

        [XmlElement("ページ番号を印刷する")]
        public bool OutputsPageNumber { get; set; }

        [XmlElement("先頭ページ番号")]
        public int PageNumberOffset { get; set; }

        [XmlElement("事業所名を印刷する")]
        public bool Outputs事業所名 { get; set; }

        [XmlElement("日付を印刷する")]
        public bool OutputsDate { get; set; }

        [XmlElement("日付選択")]
        public DateType DateType { get; set; }

        [XmlElement("指定日")]
        public DateTime SpecificDay { get; set; }

        public HeaderFooterPrintConfig(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// The defaults used while no file has been read.
        /// </summary>
        protected override void InitializeModel()
        {
            this.OutputsPageNumber = true;
            this.PageNumberOffset = 1;
            this.Outputs事業所名 = true;
            this.OutputsDate = true;
            this.DateType = DateType.本日;
            this.SpecificDay = DateTime.Today;
        }

        protected override void SetConfigProperty(object readConfig)
        {
            var config = (HeaderFooterPrintConfig)readConfig;
            this.Title = config.Title;
            this.OutputsPageNumber = config.OutputsPageNumber;
            this.PageNumberOffset = config.PageNumberOffset;
            this.Outputs事業所名 = config.Outputs事業所名;
            this.OutputsDate = config.OutputsDate;
            this.DateType = config.DateType;
            this.SpecificDay = config.SpecificDay;
        }
    }
}
