/*
 * Holds the header and footer options for a printed report as XML elements with Japanese names:
 * title, page numbering, 事業所名 and date. It is built on NenchoSettingConfig from a file name.
 * InitializeModel supplies the starting values and SetConfigProperty copies every persisted
 * property over from another instance, while SetModelProperty has nothing to push.
 */
using System;
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config
{
    /// <summary>
    /// 印刷設定
    /// </summary>
    public class HeaderFooterPrintConfig : NenchoSettingConfig
    {
        const int MaxByteCountTitle = 60;

        /// <summary>
        /// 帳票タイトル
        /// </summary>
        [XmlElement("帳票タイトル")]
        public string Title { get; set; }

        /// <summary>
        /// ページ番号を印字する
        /// </summary>
        [XmlElement("ページ番号を印刷する")]
        public bool OutputsPageNumber { get; set; }

        /// <summary>
        /// 先頭ページ番号
        /// </summary>
        [XmlElement("先頭ページ番号")]
        public int PageNumberOffset { get; set; }

        /// <summary>
        /// 事業所名を印字する
        /// </summary>
        [XmlElement("事業所名を印刷する")]
        public bool Outputs事業所名 { get; set; }

        /// <summary>
        /// 日付を印字する
        /// </summary>
        [XmlElement("日付を印刷する")]
        public bool OutputsDate { get; set; }

        /// <summary>
        /// 日付選択
        /// </summary>
        [XmlElement("日付選択")]
        public DateType DateType { get; set; }

        /// <summary>
        /// 指定日
        /// </summary>
        [XmlElement("指定日")]
        public DateTime SpecificDay { get; set; }

        public HeaderFooterPrintConfig(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// Title is left unset here, so a fresh config holds a null title until one is assigned;
        /// PageNumberOffset starts at 1.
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

        /// <summary>
        /// The argument is cast with as, so an object of another type makes config null and the
        /// first property copy throws a NullReferenceException.
        /// </summary>
        protected override void SetConfigProperty(object readConfig)
        {
            var config = readConfig as HeaderFooterPrintConfig;
            this.Title = config.Title;
            this.OutputsPageNumber = config.OutputsPageNumber;
            this.PageNumberOffset = config.PageNumberOffset;
            this.Outputs事業所名 = config.Outputs事業所名;
            this.OutputsDate = config.OutputsDate;
            this.DateType = config.DateType;
            this.SpecificDay = config.SpecificDay;
        }

        protected override void SetModelProperty()
        {
        }
    }
}
