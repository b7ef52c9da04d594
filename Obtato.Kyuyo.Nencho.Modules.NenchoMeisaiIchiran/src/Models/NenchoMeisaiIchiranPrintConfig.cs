/*
 * Keeps the print header settings of a year-end adjustment detail list in an XML settings file and
 * moves them between that file and bindable models. NenchoMeisaiIchiranPrintConfig is the
 * serialized form: it fills flat properties with defaults, copies values in from a header model or
 * a loaded config, and pushes them out into a header model and a printing range model.
 * NenchoMeisaiIchiranHeaderModel goes the other way, building a config to read or write and
 * copying its values into itself. Print target and page range are XmlIgnore'd, so the XML
 * serializer skips them. The header model also formats year, sort order and creation-date strings,
 * using the Japanese era when the master's date display format asks for it.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Config;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models
{
    /// <summary>
    /// The Japanese root and element names are the tags written to the XML file, so renaming any of
    /// them changes the file format.
    /// </summary>
    [XmlRoot("年調明細一覧設定")]
    public class NenchoMeisaiIchiranPrintConfig : NenchoSettingConfig
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private const string ichiranConfigName = "NenchoMeisaiIchiranPrintConfig.xml";

        //ヘッダー部モデル
        private NenchoMeisaiIchiranHeaderModel _headerModel;
        //印刷範囲モデル
        private PrintingRangeModel _rangeModel;

        //帳票タイトル
        [XmlElement("帳票タイトル")]
        public string Title { get; set; }
        //ページ番号を印刷するか。
        [XmlElement("ページ番号を印刷する")]
        public bool OutpusPageNumber { get; set; }
        //先頭ページ番号
        [XmlElement("先頭ページ番号")]
        public int PageNumberOffset { get; set; }
        //事業所名
        [XmlElement("事業所名を印刷する")]
        public bool  Outputs事業所名 { get; set; }
        //印刷日を印刷するか
        [XmlElement("日付を印刷する")]
        public bool OutputsDate { get; set; }
        //印刷日
        [XmlElement("日付選択")]
        public DateType DateType { get; set; }
        //指定日
        [XmlElement("指定日")]
        public DateTime SpecificDay { get; set; }

        #region パッケージ印刷込み
        //印刷対象
        [XmlIgnore]
        public PrintingTarget PrintTarget { get; set; }
        //印刷開始頁
        [XmlIgnore]
        public int PrintStartPageNo { get; set; }
        //印刷終了頁
        [XmlIgnore]
        public int PrintEndPageNo { get; set; }
        #endregion

        /// <summary>
        /// ヘッダー部モデルの取得
        /// </summary>
        public NenchoMeisaiIchiranHeaderModel HeaderModel { get { return _headerModel; } }

        /// <summary>
        /// 印刷範囲モデルの取得
        /// </summary>
        public PrintingRangeModel RangeModel { get { return _rangeModel; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiIchiranPrintConfig():base(ichiranConfigName)
        {
            //モデル初期化
            _headerModel = new NenchoMeisaiIchiranHeaderModel();
            _rangeModel = new PrintingRangeModel();

            // Defaults are set before SetModelProperty runs, so the two freshly created models
            // start out holding those defaults.
            InitializeModel();
            SetModelProperty();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiIchiranPrintConfig(
            NenchoMeisaiIchiranHeaderModel hfModel,
            PrintingRangeModel rangeModel)
            : base(ichiranConfigName)
        {
            // Defaults come first and are then overwritten by whichever models are given. When a
            // model is null its field stays null and its values keep the defaults.
            InitializeModel();

            if (hfModel != null)
            {
                Title = hfModel.Title;
                OutpusPageNumber = hfModel.OutputsPageNo;
                PageNumberOffset = hfModel.PageNoOffset;
                Outputs事業所名 = hfModel.Outputs事業所名;
                OutputsDate = hfModel.OutputsDate;
                DateType = hfModel.DateType;
                SpecificDay = hfModel.SpecificDate;

                // The caller's model is kept by reference, so a later SetModelProperty call would
                // write straight into it.
                _headerModel = hfModel;
            }

            // SaveToConfigFile passes null here, so target All and pages 1 to 1 remain.
            if (rangeModel != null)
            {
                PrintTarget = rangeModel.TargetType;
                PrintStartPageNo = rangeModel.StartNo;
                PrintEndPageNo = rangeModel.EndNo;
                _rangeModel = rangeModel;
            }

        }


        /// <summary>
        /// 初期化
        /// </summary>
        protected override void InitializeModel()
        {
            // SpecificDay starts at the current time. It only matters to the printout when
            // DateType is set to 指定日.
            Title = "年末調整明細一覧表";
            OutpusPageNumber = true;
            PageNumberOffset = 1;
            Outputs事業所名 = true;
            OutputsDate = true;
            DateType = PrintFrame.Models.DateType.Today;
            SpecificDay = DateTime.Now;

            PrintTarget = PrintingTarget.All;
            PrintStartPageNo = 1;
            PrintEndPageNo = 1;
        }

        /// <summary>
        /// 読み込んだ設定値を反映。
        /// </summary>
        /// <param name="config"></param>
        protected override void SetConfigProperty(object config)
        {
            // The argument must be a NenchoMeisaiIchiranPrintConfig. Any other type makes
            // targetclass null, and the next line then throws NullReferenceException.
            NenchoMeisaiIchiranPrintConfig targetclass = config as NenchoMeisaiIchiranPrintConfig;
            Title = targetclass.Title;
            OutpusPageNumber = targetclass.OutpusPageNumber;
            PageNumberOffset = targetclass.PageNumberOffset;
            Outputs事業所名 = targetclass.Outputs事業所名;
            OutputsDate = targetclass.OutputsDate;
            DateType = targetclass.DateType;
            SpecificDay = targetclass.SpecificDay;

            PrintTarget = targetclass.PrintTarget;
            PrintStartPageNo = targetclass.PrintStartPageNo;
            PrintEndPageNo = targetclass.PrintEndPageNo;
        }

        /// <summary>
        /// モデルへ設定値を反映。
        /// </summary>
        protected override void SetModelProperty()
        {
            // The seven header assignments are wrapped in SuspendPropertyChanged and
            // ResumePropertyChanged, the same pairing CopyFromConfig uses.
            if (_headerModel != null)
            {
                _headerModel.SuspendPropertyChanged();

                _headerModel.Title = this.Title;
                _headerModel.OutputsPageNo = this.OutpusPageNumber;
                _headerModel.PageNoOffset = this.PageNumberOffset;
                _headerModel.Outputs事業所名 = this.Outputs事業所名;
                _headerModel.OutputsDate = this.OutputsDate;
                _headerModel.DateType = this.DateType;
                _headerModel.SpecificDate = this.SpecificDay;

                _headerModel.ResumePropertyChanged();
            }

            // The range model is written without suspending notifications.
            if (_rangeModel != null)
            {
                _rangeModel.TargetType = this.PrintTarget;
                _rangeModel.StartNo = this.PrintStartPageNo;
                _rangeModel.EndNo = this.PrintEndPageNo;
            }
        }
    }

    /// <summary>
    /// Both constructors set the base title limit to 60 bytes.
    /// </summary>
    public class NenchoMeisaiIchiranHeaderModel : HeaderFooterModel
    {
        #region 定数
        //タイトル最大バイト数
        private const int maxByteForTitle = 60;
        #endregion

        #region メンバー変数

        /// <summary>
        /// 年度
        /// </summary>
        private long _nendo = 0;

        /// <summary>
        /// 順序
        /// </summary>
        private object _order = "コード順";

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiIchiranHeaderModel(IUnityContainer _container)
            : base(_container)
        {
            maxByteCountTitle = maxByteForTitle;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiIchiranHeaderModel()
        {
            maxByteCountTitle = maxByteForTitle;
        }

        /// <summary>
        /// 年度
        /// </summary>
        public string NendoTitle
        {
            get
            {
                string year = string.Empty;
                if (this._is和暦)
                {
                    // The era year is taken from December 31 of the processing year, so a year
                    // with a mid-year era change shows the era in force at year end. Because
                    // _nendo starts at 0 and DateTime rejects year 0, this branch needs a year
                    // already set by UpdateMasterModelAttribute.
                    var p = new DateTime((int)_nendo, 12, 31);
                    year = string.Format("年末調整の処理年度：{0}年分", Get和暦年(p));
                }
                else
                {
                    // The Western form prints the stored year number unchanged inside the same
                    // label.
                    year = string.Format("年末調整の処理年度：{0}年分",_nendo);
                }
                return year;
            }
        }

        /// <summary>
        /// 順序
        /// </summary>
        public string OrderType
        {
            get
            {
                // This shows the fixed default text until UpdateMasterModelAttribute replaces
                // _order with the employee selector's sort method.
                return string.Format("順序：{0}", _order);
            }
        }

        /// <summary>
        /// 印刷日
        /// </summary>
        public DateTime ValidateDate
        {
            get
            {
                // Any date type other than 指定日 prints the current date, read fresh on every
                // call, so two reads close to midnight can differ.
                DateTime result = DateTime.Now;
                if (DateType == DateType.指定日)
                {
                    result = SpecificDate;
                }
                return result;
            }
        }


        /// <summary>
        /// 印刷日(XPS表示用文字列を取得する。)
        /// </summary>
        public string 作成日
        {
            get
            {
                string result = string.Empty;
                if (this._is和暦)
                {
                    // The date is rebuilt from year, month and day to drop the time part.
                    // ValidateDate is read several times, and each read takes the clock again when
                    // the date type is not 指定日. For month 4 and day 1 the output is the era year,
                    // then "/04/01 作成".
                    string era = Get和暦年(new DateTime(ValidateDate.Year, ValidateDate.Month, ValidateDate.Day));
                    result = string.Format("{0}/{1}/{2} 作成", era, ValidateDate.Month.ToString("00"), ValidateDate.Day.ToString("00"));
                }
                else
                {
                    // With InvariantCulture the '/' separators stay slashes whatever the current
                    // culture is.
                    result = ValidateDate.ToString("yyyy/MM/dd 作成", CultureInfo.InvariantCulture);
                }
                return result;
            }
        }


        protected override void UpdateMasterModelAttribute()
        {
            base.UpdateMasterModelAttribute();

            // When no master resolves, the year and the era flag keep their previous values. The
            // sort order below is resolved either way, so IEmployeeSelector has to be registered.
            var master = localContainer.Resolve<CommonMasterModel>();
            if (master != null)
            {
                _nendo = master.NenchoYear;
                // The era form is chosen only when the payment rule's date display format is 和暦.
                _is和暦 = (master.PaymentRule.日付の表示形式 == SalaryPaymentRule.日付の表示形式区分.和暦) ? true : false;
            }
            _order = localContainer.Resolve<IEmployeeSelector>().SortMethod.ToString(true);
        }


        /// <summary>
        /// 設定ファイルから読み込み
        /// </summary>
        public override void LoadConfig()
        {
            // The new config's constructor has already pushed its defaults into HeaderModel, so
            // when Read fails those defaults are what get copied.
            var confg = new NenchoMeisaiIchiranPrintConfig();

            if (confg.Read() == false)
            {
                // On failure the page offset is re-derived through GetValidatePageOffsetNo from an
                // empty string, the title gets the config default, and the specific date gets the
                // current time.
                CopyFromConfig(confg.HeaderModel);
                PageNoOffset = GetValidatePageOffsetNo(string.Empty);
                Title = confg.HeaderModel.Title;
                SpecificDate = DateTime.Now;
            }
            else
            {
                CopyFromConfig(confg.HeaderModel);
            }

            //ここで和暦設定を現在の年度に合わせる事
            UpdateMasterModelAttribute();
        }

        /// <summary>
        /// 設定ファイルへ保存
        /// </summary>
        public override void SaveToConfigFile()
        {
            // The config copies this model's values and takes a null range, so only header
            // settings come from here.
            var confg = new NenchoMeisaiIchiranPrintConfig(this, null);
            confg.Write();
        }

        /// <summary>
        /// 設定ファイルからの読み込み
        /// </summary>
        /// <param name="sourceModel">読み込み対象モデル</param>
        private void CopyFromConfig(HeaderFooterModel sourceModel)
        {
            // A null source leaves every property unchanged.
            if (sourceModel != null)
            {
                this.SuspendPropertyChanged();

                this.Title = sourceModel.Title;
                this.OutputsPageNo = sourceModel.OutputsPageNo;
                this.PageNoOffset = sourceModel.PageNoOffset;
                this.Outputs事業所名 = sourceModel.Outputs事業所名;
                this.OutputsDate = sourceModel.OutputsDate;
                this.DateType = sourceModel.DateType;
                this.SpecificDate = sourceModel.SpecificDate;

                this.ResumePropertyChanged();
            }
        }

        /// <summary>
        /// 和暦年取得
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>和暦年</returns>
        protected string Get和暦年(DateTime date)
        {
            var cal = new JapaneseCalendarBindHelper(date);
            // The era text from the helper is followed by the year within the era, zero-padded to
            // two digits, so era year 5 becomes "05".
            return cal.Get年号Alphabetドット付き() + cal.年.ToString("00");
        }

    }
}
