/*
 * Base class for the year-end adjustment setting files. Each subclass passes in its file name,
 * which is appended to NenchoAppSettings.NenchoSettingPath. It overrides the hooks to set
 * defaults, copy values from a deserialized copy and derive extra model state. Read resets to
 * defaults, XML-deserializes the file as the runtime subclass type and copies it in; Write
 * serializes the whole instance over the file. Both log failures through Logger and never rethrow.
 */
using System.IO;
using System.Xml.Serialization;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Config
{
    /// <summary>
    /// 年末調整の設定クラス
    /// </summary>
    public class NenchoSettingConfig
    {
        protected readonly string configFileName = string.Empty;

        public NenchoSettingConfig(string fileName)
        {
            // These virtual hooks run before configFileName is assigned, so an override called
            // from here must not depend on GetFilePath.
            this.InitializeModel();
            this.SetModelProperty();

            this.configFileName = fileName;
        }

        protected virtual void SetModelProperty() { }
        protected virtual void InitializeModel() { }
        protected virtual void SetConfigProperty(object readConfig) { }

        protected string GetFilePath()
        {
            return NenchoAppSettings.NenchoSettingPath + this.configFileName;
        }

        /// <summary>
        /// 読み込み処理を行ないます。
        /// </summary>
        /// <remarks>ファイルが存在しない場合は、標準値にて処理してください</remarks>
        public bool Read()
        {
            // Defaults are restored first, so a missing file leaves the instance on default values
            // while Read returns false.
            this.InitializeModel();
            if (!File.Exists(this.GetFilePath()))
            {
                return false;
            }

            try
            {
                // Using GetType() makes the serializer follow the subclass's own XML mapping, for
                // example NaviConfig's ナビ設定 root.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                using (FileStream stream = new FileStream(this.GetFilePath(), FileMode.Open))
                {
                    var setting = serializer.Deserialize(stream);
                    this.SetConfigProperty(setting);
                    this.SetModelProperty();

                    stream.Close();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Instance.Fatal(string.Format("{0}の読み込み失敗", this.GetType()), ex);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 書き出し処理を行ないます。
        /// </summary>
        /// <remarks>ファイルが存在しない場合は、新規作成してください</remarks>
        public void Write()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                // FileMode.Create makes a new file or truncates an existing one before the
                // serializer writes.
                using (FileStream stream = new FileStream(this.GetFilePath(), FileMode.Create))
                {
                    serializer.Serialize(stream, this);
                    stream.Close();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Instance.Fatal(string.Format("{0}の書き込み失敗", this.GetType()), ex);
            }
        }
    }
}
