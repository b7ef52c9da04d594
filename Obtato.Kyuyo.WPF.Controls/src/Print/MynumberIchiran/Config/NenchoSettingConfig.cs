/*
 * Reads and writes a settings object as XML under the common application data folder, using the
 * runtime type of the instance so subclasses serialize their own properties. Subclasses plug in
 * through three virtual hooks: InitializeModel resets to defaults, SetConfigProperty copies values
 * from a deserialized instance, and SetModelProperty pushes those values into the model. Read
 * resets first, then loads and applies the file; Write saves the current instance. Failures are
 * logged, then reported as false by Read and not reported at all by Write, so neither method
 * throws them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Obtato.Kyuyo.BizService;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.UI.Service;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    /// <summary>
    /// 年調按分特別ページ設定ファイルの読み書き  
    /// </summary>
    public class NenchoSettingConfig
    {
        /// <summary>
        /// 設定値ファイル名を保持する
        /// </summary>
        protected readonly string configFileName = String.Empty;

        /// <summary>
        /// NenchoSettingConfigのコンストラクタです。
        /// </summary>
        public NenchoSettingConfig(string fileName)
        {
            // Both hooks run before configFileName is assigned, so an override that calls
            // GetFilePath here gets a path with an empty file name.
            InitializeModel();
            SetModelProperty();

            configFileName = fileName;
        }

        /// <summary>
        /// モデル情報をセットする
        /// </summary>
        protected virtual void SetModelProperty()
        {
        }

        /// <summary>
        /// モデル情報の初期化
        /// </summary>
        protected virtual void InitializeModel()
        {
        }

        /// <summary>
        /// 設定値情報をセットする
        /// </summary>
        protected virtual void SetConfigProperty(object readConfig)
        {
        }

        /// <summary>
        /// 設定値ファイルパス文字列を取得する
        /// 環境に依存しないように実装する。
        /// </summary>
        /// <returns>設定値ファイルパス文字列</returns>
        protected string GetFilePath()
        {
            var folder = "\\Obtato\\" + ConfigCommon.PayrollFolerName + "\\";

            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + folder + configFileName;
        }

        /// <summary>
        /// 年調按分特別ページ設定ファイルの情報を読み込む
        /// </summary>
        /// <returns>読み込みに成功したか</returns>
        public Boolean Read()
        {
            InitializeModel();

            // A missing file is not an error: the defaults from InitializeModel stay in place and
            // false is returned.
            if (!File.Exists(GetFilePath()))
            {
                return false;
            }

            try
            {
                // 設定値ファイル読み込み処理
                var xmlSerializer = new XmlSerializer(this.GetType());
                using (FileStream fs = new FileStream(GetFilePath(), FileMode.Open))
                {
                    object readConfig = xmlSerializer.Deserialize(fs);

                    // Values from the deserialized copy are copied in first, then pushed to the
                    // model.
                    SetConfigProperty(readConfig);
                    SetModelProperty();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Fatal(string.Format("{0}の読み込み失敗", this.GetType()), ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 年調按分特別ページ設定ファイルの情報を書き込む
        /// </summary>
        public void Write()
        {
            try
            {
                // 設定値ファイル書き込み処理
                var xmlSerializer = new XmlSerializer(this.GetType());
                // FileMode.Create replaces an existing file; a missing folder makes this throw,
                // and the exception is only logged.
                using (FileStream fs = new FileStream(GetFilePath(), FileMode.Create))
                {
                    xmlSerializer.Serialize(fs, this);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Fatal(string.Format("{0}の書き込み失敗", this.GetType()), ex);
            }
        }
    }
}
