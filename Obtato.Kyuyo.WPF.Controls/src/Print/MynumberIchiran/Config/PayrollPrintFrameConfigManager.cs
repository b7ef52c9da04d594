using System;
using System.IO;
using System.Xml.Serialization;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    /// <summary>
    /// Reads and writes the window layout of the print screens (PayrollPrintFrameConfig.xml),
    /// one PrintFramePageConfig per report name.
    /// </summary>
    public class PayrollPrintFrameConfigManager
    {
        private readonly string _printReportName;
        private readonly IModelCollectionForPrint _modelCollection;
        private PayrollPrintFrameConfig _printFrameConfig;
        private bool _readFailed;

        /// <summary>
        /// 設定ファイルが存在していたかどうか
        /// </summary>
        public bool ExistedConfig { get; private set; }

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        public static string ConfigPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                       @"\Obtato\" + ConfigCommon.PayrollFolerName + @"\PayrollPrintFrameConfig.xml";
            }
        }

        /// <summary>
        /// The layout of this report; a report the file does not hold yet gets the defaults of the
        /// model collection and is saved at once.
        /// </summary>
        public PrintFramePageConfig CurrentConfig
        {
            get
            {
                var config = this._printFrameConfig.PrintFramePageConfigList.Find(x => x.PrintReportName == this._printReportName);
                if (config == null)
                {
                    this.ExistedConfig = false;
                    config = new PrintFramePageConfig(this._printReportName,
                        this._modelCollection.DefaultPrintSettingDisplay, this._modelCollection.DefaultEmployeeSelectionDisplay);
                    this._printFrameConfig.Add(config);
                    Write();
                }
                return config;
            }
        }

        public PayrollPrintFrameConfigManager(string printReportName, IModelCollectionForPrint modelCollection)
        {
            this._printReportName = printReportName;
            this._modelCollection = modelCollection;
            Read();
        }

        private void Read()
        {
            this._printFrameConfig = new PayrollPrintFrameConfig();
            if (!File.Exists(ConfigPath))
            {
                this.ExistedConfig = false;
                this._printFrameConfig.Add(new PrintFramePageConfig(this._printReportName,
                    this._modelCollection.DefaultPrintSettingDisplay, this._modelCollection.DefaultEmployeeSelectionDisplay));
                Write();
                return;
            }

            this.ExistedConfig = true;
            try
            {
                using (var reader = new FileStream(ConfigPath, FileMode.Open))
                {
                    this._printFrameConfig = (PayrollPrintFrameConfig)new XmlSerializer(typeof(PayrollPrintFrameConfig)).Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // A file that could not be opened or read is not written over; one whose content
                // cannot be deserialized is replaced.
                this._readFailed = !(ex is InvalidOperationException);
                Logger.Instance.Fatal("PayrollPrintFrameConfigの読み込み失敗", ex);
            }
        }

        /// <summary>
        /// 設定ファイルの書込
        /// </summary>
        public void Write()
        {
            if (this._readFailed)
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
                using (var writer = new FileStream(ConfigPath, FileMode.Create))
                {
                    new XmlSerializer(typeof(PayrollPrintFrameConfig)).Serialize(writer, this._printFrameConfig);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Fatal("PayrollPrintFrameConfigの書き込み失敗", ex);
            }
        }
    }
}
