/*
 * Maps a packed unmanaged print-settings record, 987 long, onto typed properties, each reading or
 * writing a fixed offset through StructWrapper's GetValue and SetValue. Offsets are chained: each
 * is the previous offset plus that field's size, with no alignment padding, so inserting or
 * resizing a field shifts every later one. The XElement constructor allocates the buffer and fills
 * every field from child elements. GetXElement writes the fields back out under the same element
 * names, giving an XML form of the record.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    public class PRINT_SETTING_FORM : StructWrapper
    {
        /// <summary>
        /// Lengths of the fixed text slots; each string property passes its slot length to GetValue
        /// and SetValue along with its offset, and the offsets below add these lengths up.
        /// </summary>
        public const int PRN_FORM_TITLE_LEN_PLUS1 = 61;
        public const int PRN_FORM_NAME_LEN_PLUS1 = 81;
        public const int PRN_RFB_NAME_LEN_PLUS1 = 41;
        public const int PRN_RFB_SECTION_PLUS1 = 41;
        public const int PRN_PRINTER_NAME_LEN_PLUS1 = 513;
        /// <summary>
        /// The general area holds 5 slots of 11 each, 55 in total, placed one after another at the
        /// end of the record.
        /// </summary>
        public const int PRN_GENRAL_PURPOSE_STR_NUM = 5;
        public const int PRN_GENERAL_PURPOSE_STR_LEN_PLUS1 = 11;

        #region オフセット
        /// <summary>
        /// Worked offsets: the four leading text slots are 61, 81, 41 and 41 long, so formName
        /// starts at 61, rfbName at 142, rfbSection at 183 and pageFrom at 224.
        /// </summary>
        private const int _offset_chohyo =                  0;
        private const int _offset_formName =                0 + PRN_FORM_TITLE_LEN_PLUS1;
        private const int _offset_rfbName =                 0 + PRN_FORM_TITLE_LEN_PLUS1 + PRN_FORM_NAME_LEN_PLUS1;
        private const int _offset_rfbSection =              0 + PRN_FORM_TITLE_LEN_PLUS1 + PRN_FORM_NAME_LEN_PLUS1 + PRN_RFB_NAME_LEN_PLUS1;
        /// <summary>
        /// From here each offset adds the size of the field before it: sizeof(Int16) is 2,
        /// sizeof(int) is 4 and sizeof(double) is 8.
        /// </summary>
        private const int _offset_pageFrom =                _offset_rfbSection + PRN_RFB_SECTION_PLUS1;
        private const int _offset_pageTo =                  _offset_pageFrom + sizeof(Int16);
        private const int _offset_startPageNo =             _offset_pageTo + sizeof(Int16);
        private const int _offset_kikanStrType =            _offset_startPageNo + sizeof(Int16);
        /// <summary>
        /// Bool fields get an int-sized slot, so printJigyoshoMei at 232 is followed by
        /// printKaikeiJimushoMei at 236; shrinking that width would shift every later offset.
        /// </summary>
        private const int _offset_printJigyoshoMei =        _offset_kikanStrType + sizeof(Int16);
        private const int _offset_printKaikeiJimushoMei =   _offset_printJigyoshoMei + sizeof(int);
        private const int _offset_printPage =               _offset_printKaikeiJimushoMei + sizeof(int);
        private const int _offset_pageFormatType =          _offset_printPage + sizeof(int);
        private const int _offset_printDate =               _offset_pageFormatType + sizeof(Int16);
        private const int _offset_useShoribi =              _offset_printDate + sizeof(int);
        private const int _offset_shiteibi =                _offset_useShoribi + sizeof(int);
        /// <summary>
        /// title lands at 258, after shiteibi's 4-byte day count, and like chohyo takes 61
        /// positions, which puts formType at 319.
        /// </summary>
        private const int _offset_title =                   _offset_shiteibi + sizeof(int);
        private const int _offset_formType =                _offset_title + PRN_FORM_TITLE_LEN_PLUS1;
        private const int _offset_keisenNashi =             _offset_formType + sizeof(Int16);
        private const int _offset_amikake =                 _offset_keisenNashi + sizeof(int);
        private const int _offset_useScaling =              _offset_amikake + sizeof(int);
        /// <summary>
        /// The three doubles sit at 333, 341 and 349; no padding is added to reach an 8-aligned
        /// offset, so the layout is byte-packed throughout.
        /// </summary>
        private const int _offset_hMargin =                 _offset_useScaling + sizeof(int);
        private const int _offset_vMargin =                 _offset_hMargin + sizeof(double);
        private const int _offset_scale =                   _offset_vMargin + sizeof(double);
        private const int _offset_hMarginType =             _offset_scale + sizeof(double);
        private const int _offset_allowKikanStrType =       _offset_hMarginType + sizeof(Int16);
        private const int _offset_allowPrintJigyoshoMei =   _offset_allowKikanStrType + sizeof(int);
        private const int _offset_allowPrintKaikeiJimushoMei = _offset_allowPrintJigyoshoMei + sizeof(int);
        private const int _offset_allowPrintPage =          _offset_allowPrintKaikeiJimushoMei + sizeof(int);
        private const int _offset_allowPageFormatType =     _offset_allowPrintPage + sizeof(int);
        private const int _offset_allowPrintDate =          _offset_allowPageFormatType + sizeof(int);
        private const int _offset_allowTitle =              _offset_allowPrintDate + sizeof(int);
        private const int _offset_allowScaling =            _offset_allowTitle + sizeof(int);
        /// <summary>
        /// printerName is the largest slot at 513, which moves colorMode from 391 out to 904.
        /// </summary>
        private const int _offset_printerName =             _offset_allowScaling + sizeof(int);
        private const int _offset_colorMode =               _offset_printerName + PRN_PRINTER_NAME_LEN_PLUS1;
        /// <summary>
        /// The four _org values at 908 to 914 mirror houkou, paper, paperLength and paperWidth at
        /// 918 to 924, with formWidth between the two groups at 916.
        /// </summary>
        private const int _offset_houkou_org =              _offset_colorMode + sizeof(int);
        private const int _offset_paper_org =               _offset_houkou_org + sizeof(Int16);
        private const int _offset_paperLength_org =         _offset_paper_org + sizeof(Int16);
        private const int _offset_paperWidth_org =          _offset_paperLength_org + sizeof(Int16);
        private const int _offset_formWidth =               _offset_paperWidth_org + sizeof(Int16);
        private const int _offset_houkou =                  _offset_formWidth + sizeof(Int16);
        private const int _offset_paper =                   _offset_houkou + sizeof(Int16);
        private const int _offset_paperLength =             _offset_paper + sizeof(Int16);
        private const int _offset_paperWidth =              _offset_paperLength + sizeof(Int16);
        private const int _offset_copies =                  _offset_paperWidth + sizeof(Int16);
        private const int _offset_printAllPage =            _offset_copies + sizeof(Int16);
        /// <summary>
        /// printAllPage at 928 is the last int-sized bool; general starts at 932, and adding its 55
        /// positions gives the record size of 987 that the XElement constructor allocates.
        /// </summary>
        private const int _offset_general =                 _offset_printAllPage + sizeof(int);
        #endregion オフセット

        /// <summary>
        /// 構造体全体のバイト数。
        /// </summary>
        private const int _size_PRINT_SETTING_FORM =    _offset_general + (PRN_GENERAL_PURPOSE_STR_LEN_PLUS1 * PRN_GENRAL_PURPOSE_STR_NUM);


        /// <summary>
        /// 帳票分類コード
        /// </summary>
        public string chohyo
        {
            // chohyo's slot uses the title length constant, 61, which is why formName's offset
            // adds PRN_FORM_TITLE_LEN_PLUS1.
            get { return this.GetValue(_offset_chohyo, PRN_FORM_TITLE_LEN_PLUS1); }
            set { this.SetValue(_offset_chohyo, PRN_FORM_TITLE_LEN_PLUS1, value); }
        }
        /// <summary>
        /// 書式設計データ識別名
        /// </summary>
        public string formName
        {
            get { return this.GetValue(_offset_formName, PRN_FORM_NAME_LEN_PLUS1); }
            set { this.SetValue(_offset_formName, PRN_FORM_NAME_LEN_PLUS1, value); }
        }
        /// <summary>
        /// レポートファイル名
        /// </summary>
        public string rfbName
        {
            get { return this.GetValue(_offset_rfbName, PRN_RFB_NAME_LEN_PLUS1); }
            set { this.SetValue(_offset_rfbName, PRN_RFB_NAME_LEN_PLUS1, value); }
        }
        /// <summary>
        /// レポートレイアウト用セクション
        /// </summary>
        public string rfbSection
        {
            get { return this.GetValue(_offset_rfbSection, PRN_RFB_SECTION_PLUS1); }
            set { this.SetValue(_offset_rfbSection, PRN_RFB_SECTION_PLUS1, value); }
        }
        /// <summary>
        /// 出力開始頁番号
        /// </summary>
        public Int16 pageFrom
        {
            // Numeric properties read and write the raw value at their offset with no range check;
            // for example, a pageFrom greater than pageTo is stored as given.
            get { return GetValue<Int16>(_offset_pageFrom); }
            set { SetValue<Int16>(_offset_pageFrom, value); }
        }
        /// <summary>
        /// 出力終了頁番号
        /// </summary>
        public Int16 pageTo
        {
            get { return GetValue<Int16>(_offset_pageTo); }
            set { SetValue<Int16>(_offset_pageTo, value); }
        }
        /// <summary>
        /// 最初に設定している頁番号
        /// </summary>
        public Int16 startPageNo
        {
            get { return GetValue<Int16>(_offset_startPageNo); }
            set { SetValue<Int16>(_offset_startPageNo, value); }
        }
        /// <summary>
        /// 会計期間文字列印刷形式
        /// </summary>
        public Int16 kikanStrType
        {
            get { return GetValue<Int16>(_offset_kikanStrType); }
            set { SetValue<Int16>(_offset_kikanStrType, value); }
        }
        /// <summary>
        /// 事業所名印刷の有無
        /// </summary>
        public bool printJigyoshoMei
        {
            get { return GetValue<bool>(_offset_printJigyoshoMei); }
            set { SetValue<bool>(_offset_printJigyoshoMei, value); }
        }
        /// <summary>
        /// 会計事務所名印刷の有無
        /// </summary>
        public bool printKaikeiJimushoMei
        {
            get { return GetValue<bool>(_offset_printKaikeiJimushoMei); }
            set { SetValue<bool>(_offset_printKaikeiJimushoMei, value); }
        }
        /// <summary>
        /// 頁番号印刷の有無
        /// </summary>
        public bool printPage
        {
            get { return GetValue<bool>(_offset_printPage); }
            set { SetValue<bool>(_offset_printPage, value); }
        }
        /// <summary>
        /// 頁番号形式
        /// </summary>
        public Int16 pageFormatType
        {
            get { return GetValue<Int16>(_offset_pageFormatType); }
            set { SetValue<Int16>(_offset_pageFormatType, value); }
        }
        /// <summary>
        /// 印刷日印刷の有無
        /// </summary>
        public bool printDate
        {
            get { return GetValue<bool>(_offset_printDate); }
            set { SetValue<bool>(_offset_printDate, value); }
        }
        /// <summary>
        /// 処理日を使用するか
        /// </summary>
        public bool useShoribi
        {
            get { return GetValue<bool>(_offset_useShoribi); }
            set { SetValue<bool>(_offset_useShoribi, value); }
        }
        /// <summary>
        /// 指定日
        /// </summary>
        public DateTime shiteibi
        {
            // The date is stored as a whole-day count from the base date in this code, so a stored
            // 10 reads back as ten days after that base.
            get { return new DateTime(1758, 1, 1).AddDays(GetValue<int>(_offset_shiteibi)); }
            // Subtract yields a TimeSpan whose Days drops any time of day, so a value ten days and
            // six hours after the base stores 10; dates before the base give a negative count.
            set { SetValue<int>(_offset_shiteibi, value.Subtract(new DateTime(1758, 1, 1)).Days); }
        }
        /// <summary>
        /// タイトル名
        /// </summary>
        public string title
        {
            get { return this.GetValue(_offset_title, PRN_FORM_TITLE_LEN_PLUS1); }
            set { this.SetValue(_offset_title, PRN_FORM_TITLE_LEN_PLUS1, value); }
        }
        /// <summary>
        /// 帳票フォームタイプ
        /// </summary>
        public Int16 formType
        {
            get { return GetValue<Int16>(_offset_formType); }
            set { SetValue<Int16>(_offset_formType, value); }
        }
        /// <summary>
        /// 罫線なし
        /// </summary>
        public bool keisenNashi
        {
            get { return GetValue<bool>(_offset_keisenNashi); }
            set { SetValue<bool>(_offset_keisenNashi, value); }
        }
        /// <summary>
        /// アミカケ
        /// </summary>
        public bool amikake
        {
            get { return GetValue<bool>(_offset_amikake); }
            set { SetValue<bool>(_offset_amikake, value); }
        }
        /// <summary>
        /// 拡大/縮小
        /// </summary>
        public bool useScaling
        {
            get { return GetValue<bool>(_offset_useScaling); }
            set { SetValue<bool>(_offset_useScaling, value); }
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
        /// <summary>
        /// 拡大/縮小値
        /// </summary>
        public double scale
        {
            get { return GetValue<double>(_offset_scale); }
            set { SetValue<double>(_offset_scale, value); }
        }
        /// <summary>
        /// 余白選択
        /// </summary>
        public Int16 hMarginType
        {
            get { return GetValue<Int16>(_offset_hMarginType); }
            set { SetValue<Int16>(_offset_hMarginType, value); }
        }
        /// <summary>
        /// 期間指定順序有効フラグ
        /// </summary>
        public bool allowKikanStrType
        {
            get { return GetValue<bool>(_offset_allowKikanStrType); }
            set { SetValue<bool>(_offset_allowKikanStrType, value); }
        }
        /// <summary>
        /// 事業所名有効フラグ
        /// </summary>
        public bool allowPrintJigyoshoMei
        {
            get { return GetValue<bool>(_offset_allowPrintJigyoshoMei); }
            set { SetValue<bool>(_offset_allowPrintJigyoshoMei, value); }
        }
        /// <summary>
        /// 会計事務所名有効フラグ
        /// </summary>
        public bool allowPrintKaikeiJimushoMei
        {
            get { return GetValue<bool>(_offset_allowPrintKaikeiJimushoMei); }
            set { SetValue<bool>(_offset_allowPrintKaikeiJimushoMei, value); }
        }
        /// <summary>
        /// ページ番号有効フラグ
        /// </summary>
        public bool allowPrintPage
        {
            get { return GetValue<bool>(_offset_allowPrintPage); }
            set { SetValue<bool>(_offset_allowPrintPage, value); }
        }
        /// <summary>
        /// ページ形式有効フラグ
        /// </summary>
        public bool allowPageFormatType
        {
            get { return GetValue<bool>(_offset_allowPageFormatType); }
            set { SetValue<bool>(_offset_allowPageFormatType, value); }
        }
        /// <summary>
        /// 印刷日有効フラグ
        /// </summary>
        public bool allowPrintDate
        {
            get { return GetValue<bool>(_offset_allowPrintDate); }
            set { SetValue<bool>(_offset_allowPrintDate, value); }
        }
        /// <summary>
        /// タイトル有効フラグ
        /// </summary>
        public bool allowTitle
        {
            get { return GetValue<bool>(_offset_allowTitle); }
            set { SetValue<bool>(_offset_allowTitle, value); }
        }
        /// <summary>
        /// 拡大/縮小有効フラグ
        /// </summary>
        public bool allowScaling
        {
            get { return GetValue<bool>(_offset_allowScaling); }
            set { SetValue<bool>(_offset_allowScaling, value); }
        }
        /// <summary>
        /// プリンタ名
        /// </summary>
        public string printerName
        {
            get { return this.GetValue(_offset_printerName, PRN_PRINTER_NAME_LEN_PLUS1); }
            set { this.SetValue(_offset_printerName, PRN_PRINTER_NAME_LEN_PLUS1, value); }
        }
        /// <summary>
        /// カラー/モノクロフラグ
        /// </summary>
        public bool colorMode
        {
            get { return GetValue<bool>(_offset_colorMode); }
            set { SetValue<bool>(_offset_colorMode, value); }
        }
        /// <summary>
        /// オリジナル印刷向き
        /// </summary>
        public Int16 houkou_org
        {
            get { return GetValue<Int16>(_offset_houkou_org); }
            set { SetValue<Int16>(_offset_houkou_org, value); }
        }
        /// <summary>
        /// オリジナル用紙設定
        /// </summary>
        public Int16 paper_org
        {
            get { return GetValue<Int16>(_offset_paper_org); }
            set { SetValue<Int16>(_offset_paper_org, value); }
        }
        /// <summary>
        /// オリジナル用紙長さ
        /// </summary>
        public Int16 paperLength_org
        {
            get { return GetValue<Int16>(_offset_paperLength_org); }
            set { SetValue<Int16>(_offset_paperLength_org, value); }
        }
        /// <summary>
        /// オリジナル用紙幅
        /// </summary>
        public Int16 paperWidth_org
        {
            get { return GetValue<Int16>(_offset_paperWidth_org); }
            set { SetValue<Int16>(_offset_paperWidth_org, value); }
        }
        /// <summary>
        /// フォーム幅
        /// </summary>
        public Int16 formWidth
        {
            get { return GetValue<Int16>(_offset_formWidth); }
            set { SetValue<Int16>(_offset_formWidth, value); }
        }
        /// <summary>
        /// 印刷向き
        /// </summary>
        public Int16 houkou
        {
            get { return GetValue<Int16>(_offset_houkou); }
            set { SetValue<Int16>(_offset_houkou, value); }
        }
        /// <summary>
        /// 用紙設定
        /// </summary>
        public Int16 paper
        {
            get { return GetValue<Int16>(_offset_paper); }
            set { SetValue<Int16>(_offset_paper, value); }
        }
        /// <summary>
        /// 用紙長さ
        /// </summary>
        public Int16 paperLength
        {
            get { return GetValue<Int16>(_offset_paperLength); }
            set { SetValue<Int16>(_offset_paperLength, value); }
        }
        /// <summary>
        /// 用紙幅
        /// </summary>
        public Int16 paperWidth
        {
            get { return GetValue<Int16>(_offset_paperWidth); }
            set { SetValue<Int16>(_offset_paperWidth, value); }
        }
        /// <summary>
        /// 印刷部数
        /// </summary>
        public Int16 copies
        {
            get { return GetValue<Int16>(_offset_copies); }
            set { SetValue<Int16>(_offset_copies, value); }
        }
        /// <summary>
        /// 全ページ印刷フラグ
        /// </summary>
        public bool printAllPage
        {
            get { return GetValue<bool>(_offset_printAllPage); }
            set { SetValue<bool>(_offset_printAllPage, value); }
        }
        /// <summary>
        /// 0:○月分給与支払い報告書.pdf
        /// 1:作成年月日.jpg
        /// 2:市区町村.txt
        /// 3:OutputFolder
        /// 4:【会社名】
        /// </summary>
        public Dictionary<int, string> general
        {
            get
            {
                // A new dictionary is built on every get, so changing the returned dictionary does
                // not touch the buffer; assign it back through the setter to store changes.
                Dictionary<int, string> _general = new Dictionary<int, string>(PRN_GENRAL_PURPOSE_STR_NUM);

                int offset = _offset_general;
                for (int i = 0; i < PRN_GENRAL_PURPOSE_STR_NUM; i++)
                {
                    // Slot i starts at 932 + 11 × i; for example, slot 3 starts at 965.
                    string str = this.GetValue(offset, PRN_GENERAL_PURPOSE_STR_LEN_PLUS1);
                    // Empty slots are left out, so the keys show which slots hold text, and an
                    // all-empty area yields an empty dictionary.
                    if (str.Length > 0)
                        _general.Add(i, str);
                    // The offset advances for empty slots too, so key i always names slot i even
                    // when earlier slots are empty.
                    offset += PRN_GENERAL_PURPOSE_STR_LEN_PLUS1;
                }

                return _general;
            }
            set
            {
                // Every set writes all five slots: keys 0 to 4 that are present are stored, absent
                // ones are cleared to empty, and any other keys are ignored; a null dictionary
                // throws at ContainsKey.
                int offset = _offset_general;
                for (int i = 0; i < PRN_GENRAL_PURPOSE_STR_NUM; i++)
                {
                    if (value.ContainsKey(i))
                        this.SetValue(offset, PRN_GENERAL_PURPOSE_STR_LEN_PLUS1, value[i]);
                    else
                        this.SetValue(offset, PRN_GENERAL_PURPOSE_STR_LEN_PLUS1, string.Empty);

                    // The offset advances for cleared slots as well, keeping each key tied to its
                    // own slot.
                    offset += PRN_GENERAL_PURPOSE_STR_LEN_PLUS1;
                }

            }
        }


        /// <summary>
        /// These constructors wrap a buffer supplied by the caller instead of allocating one; the
        /// bool is passed straight to StructWrapper.
        /// </summary>
        public PRINT_SETTING_FORM(IntPtr buffer) : base(buffer) { }
        public PRINT_SETTING_FORM(IntPtr buffer, bool flg) : base(buffer, flg) { }
        #region 追加

        /// <summary>
        /// Allocates a buffer of the full record size through the base constructor before any
        /// setter runs, since every setter writes into it, then fills each field from the
        /// same-named child element. Every child except general must be present: Element returns
        /// null for a missing one and the Value access throws, and text that Int16, bool, double or
        /// DateTime cannot parse also throws.
        /// </summary>
        public PRINT_SETTING_FORM(XElement PrinterSetting)
            : base(_size_PRINT_SETTING_FORM)
        {
            // The entries are collected first and assigned in one step at the end, because the
            // general setter rewrites all five slots from whatever dictionary it is given.
            var general = new Dictionary<int, string>();

            chohyo = PrinterSetting.Element("chohyo").Value;
            formName = PrinterSetting.Element("formName").Value;
            rfbName = PrinterSetting.Element("rfbName").Value;
            rfbSection = PrinterSetting.Element("rfbSection").Value;
            // Int16.Parse throws OverflowException outside -32768 to 32767, so an out-of-range
            // page number stops construction.
            pageFrom = Int16.Parse(PrinterSetting.Element("pageFrom").Value);
            pageTo = Int16.Parse(PrinterSetting.Element("pageTo").Value);
            startPageNo = Int16.Parse(PrinterSetting.Element("startPageNo").Value);
            kikanStrType = Int16.Parse(PrinterSetting.Element("kikanStrType").Value);
            printJigyoshoMei = bool.Parse(PrinterSetting.Element("printJigyoshoMei").Value);
            printKaikeiJimushoMei = bool.Parse(PrinterSetting.Element("printKaikeiJimushoMei").Value);
            printPage = bool.Parse(PrinterSetting.Element("printPage").Value);
            pageFormatType = Int16.Parse(PrinterSetting.Element("pageFormatType").Value);
            printDate = bool.Parse(PrinterSetting.Element("printDate").Value);
            useShoribi = bool.Parse(PrinterSetting.Element("useShoribi").Value);
            // The text is parsed into a DateTime and then reduced by the shiteibi setter to a
            // whole-day count, so any time of day in the XML is lost.
            shiteibi = DateTime.Parse(PrinterSetting.Element("shiteibi").Value);
            title = PrinterSetting.Element("title").Value;
            formType = Int16.Parse(PrinterSetting.Element("formType").Value);
            keisenNashi = bool.Parse(PrinterSetting.Element("keisenNashi").Value);
            amikake = bool.Parse(PrinterSetting.Element("amikake").Value);
            useScaling = bool.Parse(PrinterSetting.Element("useScaling").Value);
            hMargin = double.Parse(PrinterSetting.Element("hMargin").Value);
            vMargin = double.Parse(PrinterSetting.Element("vMargin").Value);
            scale = double.Parse(PrinterSetting.Element("scale").Value);
            hMarginType = Int16.Parse(PrinterSetting.Element("hMarginType").Value);
            allowKikanStrType = bool.Parse(PrinterSetting.Element("allowKikanStrType").Value);
            allowPrintJigyoshoMei = bool.Parse(PrinterSetting.Element("allowPrintJigyoshoMei").Value);
            allowPrintKaikeiJimushoMei = bool.Parse(PrinterSetting.Element("allowPrintKaikeiJimushoMei").Value);
            allowPrintPage = bool.Parse(PrinterSetting.Element("allowPrintPage").Value);
            allowPageFormatType = bool.Parse(PrinterSetting.Element("allowPageFormatType").Value);
            allowPrintDate = bool.Parse(PrinterSetting.Element("allowPrintDate").Value);
            allowTitle = bool.Parse(PrinterSetting.Element("allowTitle").Value);
            allowScaling = bool.Parse(PrinterSetting.Element("allowScaling").Value);
            printerName = PrinterSetting.Element("printerName").Value;
            colorMode = bool.Parse(PrinterSetting.Element("colorMode").Value);
            houkou_org = Int16.Parse(PrinterSetting.Element("houkou_org").Value);
            paper_org = Int16.Parse(PrinterSetting.Element("paper_org").Value);
            paperLength_org = Int16.Parse(PrinterSetting.Element("paperLength_org").Value);
            paperWidth_org = Int16.Parse(PrinterSetting.Element("paperWidth_org").Value);
            formWidth = Int16.Parse(PrinterSetting.Element("formWidth").Value);
            houkou = Int16.Parse(PrinterSetting.Element("houkou").Value);
            paper = Int16.Parse(PrinterSetting.Element("paper").Value);
            paperLength = Int16.Parse(PrinterSetting.Element("paperLength").Value);
            paperWidth = Int16.Parse(PrinterSetting.Element("paperWidth").Value);
            copies = Int16.Parse(PrinterSetting.Element("copies").Value);
            printAllPage = bool.Parse(PrinterSetting.Element("printAllPage").Value);

            // Each general element carries its slot number in the Num attribute; a duplicate Num
            // makes Dictionary.Add throw, and a missing attribute throws on Value.
            foreach (XElement ele in PrinterSetting.Elements("general"))
            {
                // A Num outside 0 to 4 is accepted into this dictionary, but the setter then drops
                // it.
                general.Add(int.Parse(ele.Attribute("Num").Value), ele.Value);
            }
            // Any slot with no general element is cleared to empty by the setter.
            this.general = general;


        }

        /// <summary>
        /// Reads each property back from the buffer and writes it as a child element under the same
        /// name the XElement constructor reads, under a root named FormSetting.
        /// </summary>
        public override XElement GetXElement()
        {
            XElement FormSetting = new XElement("FormSetting");

            // Numbers, bools and dates are passed as objects, so LINQ to XML writes them in their
            // XML text forms, for example true rather than True.
            FormSetting.Add(
                new XElement("chohyo",chohyo),
                new XElement("formName", formName), 
                new XElement("rfbName", rfbName), 
                new XElement("rfbSection", rfbSection), 
                new XElement("pageFrom",pageFrom),
                new XElement("pageTo",pageTo), 
                new XElement("startPageNo", startPageNo), 
                new XElement("kikanStrType",kikanStrType), 
                new XElement("printJigyoshoMei", printJigyoshoMei), 
                new XElement("printKaikeiJimushoMei", printKaikeiJimushoMei), 
                new XElement("printPage", printPage), 
                new XElement("pageFormatType", pageFormatType), 
                new XElement("printDate", printDate),
                new XElement("useShoribi", useShoribi), 
                new XElement("shiteibi", shiteibi), 
                new XElement("title",title),
                new XElement("formType", formType), 
                new XElement("keisenNashi", keisenNashi), 
                new XElement("amikake", amikake), 
                new XElement("useScaling", useScaling), 
                new XElement("hMargin", hMargin), 
                new XElement("vMargin", vMargin),
                new XElement("scale", scale), 
                new XElement("hMarginType", hMarginType), 
                new XElement("allowKikanStrType", allowKikanStrType), 
                new XElement("allowPrintJigyoshoMei", allowPrintJigyoshoMei),
                new XElement("allowPrintKaikeiJimushoMei", allowPrintKaikeiJimushoMei), 
                new XElement("allowPrintPage", allowPrintPage), 
                new XElement("allowPageFormatType", allowPageFormatType), 
                new XElement("allowPrintDate", allowPrintDate),
                new XElement("allowTitle", allowTitle), 
                new XElement("allowScaling", allowScaling), 
                new XElement("printerName", printerName), 
                new XElement("colorMode", colorMode), 
                new XElement("houkou_org", houkou_org),
                new XElement("paper_org", paper_org),
                new XElement("paperLength_org", paperLength_org), 
                new XElement("paperWidth_org", paperWidth_org), 
                new XElement("formWidth", formWidth), 
                new XElement("houkou", houkou), new XElement("paper", paper),
                new XElement("paperLength", paperLength), 
                new XElement("paperWidth", paperWidth), 
                new XElement("copies", copies),
                new XElement("printAllPage", printAllPage));


            // The general getter returns only non-empty slots, so one general element with a Num
            // attribute is written per filled slot and empty slots produce none.
            foreach(KeyValuePair<int,string> item in general)
                FormSetting.Add(new XElement("general",new XAttribute("Num",item.Key),item.Value));

            return FormSetting;
        }
        #endregion
    }
}
