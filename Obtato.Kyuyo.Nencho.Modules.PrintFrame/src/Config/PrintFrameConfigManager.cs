/*
 * Loads the shared PrintFrameConfig.xml on construction and hands out the window settings stored
 * for one report name, creating and saving a default entry when none exists. The constructor runs
 * Read, which either writes a new file holding a default entry or deserializes the existing one.
 * CurrentConfig then looks the report up and falls back to the model collection's display
 * defaults. ExistedConfig tells callers whether saved settings were found, and a read failure
 * other than bad XML content turns every later Write into a no-op.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config
{
    using System.IO;
    using System.Xml.Serialization;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
    using System;
    using Obtato.Kyuyo.Common;
    using Obtato.Kyuyo.Nencho.BizService.Util;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

    /// <summary>
    /// PrintFrameConfig
    /// </summary>
    public class PrintFrameConfigManager
    {
        /// <summary>
        /// 設定ファイルが存在していたかどうか
        /// </summary>
        public bool ExistedConfig { get; private set; }

        private string _printReportName;

        /// <summary>
        /// Source of DefaultPrintSettingDisplay and DefaultEmployeeSelectionDisplay for every
        /// default entry this manager creates.
        /// </summary>
        private IModelCollectionForPrint _modelCollection;

        private PrintFrameConfig _printFrameConfig;

        /// <summary>
        /// Set only when reading throws something other than InvalidOperationException, the type
        /// XmlSerializer raises for unreadable content. Once set, Write returns at once, so a file
        /// that could not be opened is kept as it is.
        /// </summary>
        private bool _readFailed;

        /// <summary>
        /// 現在の設定情報を取得
        /// </summary>
        public PrintFramePageConfig CurrentConfig
        {
            get
            {
                // Find returns the first entry whose name matches, so when names are duplicated
                // the later entries are never returned.
                PrintFramePageConfig config = this._printFrameConfig.PrintFramePageConfigList.Find(x =>
                {
                    return x.PrintReportName == this._printReportName;
                });
                // Reached after a read that kept the empty config, or when the file lacks this
                // report. The getter adds the entry and saves it, so the next call finds it and
                // ExistedConfig stays false.
                if (config == null)
                {
                    this.ExistedConfig = false;
                    config = new PrintFramePageConfig(
                        this._printReportName
                        , this._modelCollection.DefaultPrintSettingDisplay
                        , this._modelCollection.DefaultEmployeeSelectionDisplay);
                    this._printFrameConfig.Add(config);
                    Write();
                }

                return config;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printReportName">帳票名</param>
        /// <param name="modelCollection">Modelコレクション</param>
        public PrintFrameConfigManager(string printReportName, IModelCollectionForPrint modelCollection)
        {
            this._printReportName = printReportName;
            this._modelCollection = modelCollection;

            Read();
        }

        /// <summary>
        /// 設定ファイルの読込
        /// </summary>
        private void Read()
        {
            this._printFrameConfig = new PrintFrameConfig();

            string printFrameConfigPath = ConfigCommon.GetPrintFrameConfigPath();

            // ファイルが存在していなかった場合は新規でインスタンスを生成して返す
            if (!File.Exists(printFrameConfigPath))
            {
                this.ExistedConfig = false;
                this._printFrameConfig.Add(
                    new PrintFramePageConfig(
                    this._printReportName
                    , this._modelCollection.DefaultPrintSettingDisplay
                    , this._modelCollection.DefaultEmployeeSelectionDisplay));

                // The new file holds only this report's entry.
                Write();
                return;
            }

            ExistedConfig = true;

            // 存在していた場合はXmlからデシリアライズして返す
            try
            {
                using (var reader = new FileStream(printFrameConfigPath, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PrintFrameConfig));
                    // When the file cannot be opened or read, the empty config from the start of
                    // Read is kept, the error is logged, and the existing file is not written over;
                    // a file whose content cannot be deserialized is replaced as before.
                    this._printFrameConfig = (PrintFrameConfig)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                this._readFailed = !(ex is InvalidOperationException);
                Logger.Instance.Fatal("PirntFrameConfigの読み込み失敗", ex);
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

            string path = ConfigCommon.GetPrintFrameConfigPath();
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            try
            {
                // FileMode.Create truncates an existing file, so the whole list, with every
                // report's entry, is rewritten each time.
                using (var writer = new FileStream(path, FileMode.Create))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PrintFrameConfig));
                    serializer.Serialize(writer, this._printFrameConfig);
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                Logger.Instance.Fatal("PirntFrameConfigの書き込み失敗", ex);
            }
        }
    }
}
