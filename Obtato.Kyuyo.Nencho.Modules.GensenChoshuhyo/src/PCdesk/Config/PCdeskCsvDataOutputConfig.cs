/*
 * Keeps the CSV output path and the window size, position and state in an XML file under
 * NenchoAppSettings.NenchoSettingPath, using XmlSerializer on the runtime type. Read loads the
 * file into a temporary instance and copies its six values onto this one, while Write saves this
 * instance and replaces any existing file. Errors inside their try blocks are logged as fatal and
 * not rethrown, and the object keeps its current values.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    /// <summary>
    /// CSV出力処理用設定管理クラス
    /// </summary>
    public class PCdeskCsvDataOutputConfig
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private const string FileName = "PCdeskCsvDataOutputPath.xml";

        [XmlElement("WindowHeight")]
        public double WindowHeight { get; set; }

        [XmlElement("WindowWidth")]
        public double WindowWidth { get; set; }

        [XmlElement("WindowXPosition")]
        public double WindowXPosition { get; set; }

        [XmlElement("WindowYPosition")]
        public double WindowYPosition { get; set; }

        [XmlElement("WindowState")]
        public int WindowState { get; set; }

        /// <summary>
        /// CSVデータの出力先を保持する
        /// </summary>
        [XmlElement("OutputPath")]
        public string OutputPath { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PCdeskCsvDataOutputConfig()
        {
            // These defaults of zero and an empty path are what a caller sees when no file exists
            // or reading fails, since Read then changes nothing.
            WindowHeight = 0;
            WindowWidth = 0;
            WindowXPosition = 0;
            WindowYPosition = 0;
            WindowState = 0;
            OutputPath = string.Empty;
        }

        /// <summary>
        /// 設定ファイルのフルパスを返す
        /// </summary>
        public virtual string GetFilePath()
        {
            return Path.Combine(NenchoAppSettings.NenchoSettingPath, FileName);
        }

        /// <summary>
        /// 設定ファイルを読み込みます。
        /// </summary>
        public void Read()
        {
            PCdeskCsvDataOutputConfig readConfig = null;
            string filePath = GetFilePath();
            if (File.Exists(filePath))
            {
                try
                {
                    // Using GetType() instead of a fixed type lets a subclass that overrides
                    // GetFilePath serialize and read its own members; the cast below still
                    // succeeds for such a subclass.
                    XmlSerializer serializer = new XmlSerializer(GetType());
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                    {
                        readConfig = (PCdeskCsvDataOutputConfig)serializer.Deserialize(fileStream);
                    }
                }
                catch (Exception e)
                {
                    Logger.Instance.Fatal(string.Format("{0}の読み込み失敗", GetType()), e);
                }
            }

            if (readConfig != null)
            {
                // XmlSerializer builds a new object instead of filling this one, so each value is
                // copied back by hand; a property added to the class must also be added here or it
                // will not survive a read.
                OutputPath = readConfig.OutputPath;
                WindowHeight = readConfig.WindowHeight;
                WindowWidth = readConfig.WindowWidth;
                WindowXPosition = readConfig.WindowXPosition;
                WindowYPosition = readConfig.WindowYPosition;
                WindowState = readConfig.WindowState;
            }
        }

        /// <summary>
        /// 設定ファイルを書き込む。
        /// </summary>
        public void Write()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                // FileMode.Create truncates an existing file, so the whole file is rewritten from
                // this instance's current values.
                using (FileStream itemFs = new FileStream(GetFilePath(), FileMode.Create))
                {
                    serializer.Serialize(itemFs, this);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Fatal(string.Format("{0}の書き込み失敗", GetType()), e);
            }
        }
    }
}
