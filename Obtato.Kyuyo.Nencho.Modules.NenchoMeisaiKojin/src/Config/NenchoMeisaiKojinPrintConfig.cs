using System;

using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model;
using System.Xml.Serialization;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.Config
{
    /// <summary>
    /// 年調明細個人別の設定を保持するクラスです。
    /// </summary>
    [XmlRoot("年調明細個人別設定")]
    public class NenchoMeisaiKojinPrintConfig : NenchoSettingConfig
    {

        /// <summary>
        /// 年調給与支払報告書マスタから読み込んだ値を保持します。
        /// </summary>
        private NenchoMeisaiKojinHeaderViewModel localViewModel;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public NenchoMeisaiKojinPrintConfig()
            : base(kojinConfigName)
        {
            //既定値
            this.Outputs事業所名 = true;
            // The XML serializer uses this constructor, so a file without the element still yields
            // true and a non-null view model.
            this.localViewModel = new NenchoMeisaiKojinHeaderViewModel();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="model"></param>
        public NenchoMeisaiKojinPrintConfig(NenchoMeisaiKojinHeaderViewModel model)
            : base(kojinConfigName)
        {
            // Unlike the parameterless constructor, this one keeps the given header view model, so
            // SetModelProperty does nothing only when it is null. A null model leaves
            // Outputs事業所名 at false, not the default of true.
            this.localViewModel = model;
            if (model != null)
            {
                this.Outputs事業所名 = model.Outputs事業所名;
            }
        }

        /// <summary>
        /// 利用する設定ファイルの名前
        /// </summary>
        private const string kojinConfigName = "NenchoMeisaiKojinPrintConfig.xml";

        #region データベースの項目に対するプロパティ群

        /// <summary>
        /// 事業所名印刷情報を取得又は設定します。
        /// </summary>
        [XmlElement("事業所名を印刷する")]
        public Boolean Outputs事業所名 { get; set; }
             
        /// <summary>
        /// ビューモデルを取得又は設定します。
        /// </summary>
        [XmlIgnore]
        public NenchoMeisaiKojinHeaderViewModel HeaderViewModel
        {
            // Excluded from XML, so the view model is never written to the settings file.
            get
            {
                return localViewModel;
            }
            set
            {
                localViewModel = value;
            }
        }
        #endregion

        /// <summary>
        /// Configのプロパティ値をセットする
        /// </summary>
        /// <param name="readConfig">Deserializeで取得したConfig情報</param>
        protected override void SetConfigProperty(object readConfig)
        {
            // Only a config of this exact type is copied; any other object leaves the current
            // values unchanged.
            if (readConfig is NenchoMeisaiKojinPrintConfig)
            {
                NenchoMeisaiKojinPrintConfig wkConfig = readConfig as NenchoMeisaiKojinPrintConfig;
                this.Outputs事業所名 = wkConfig.Outputs事業所名;
            }
        }

        /// <summary>
        /// ビューモデルのプロパティ値をセットする
        /// </summary>
        protected override void SetModelProperty()
        {
            // The value is pushed to the header only when a view model exists, so a null
            // HeaderViewModel is skipped.
            if (this.localViewModel != null)
            {
                this.localViewModel.Outputs事業所名 = this.Outputs事業所名;
            }
        }

    }
}
