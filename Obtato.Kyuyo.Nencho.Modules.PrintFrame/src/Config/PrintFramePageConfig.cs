/*
 * Holds the saved window layout and panel visibility of one print report, keyed by report name.
 * The constructor fills it from its arguments. For the 源泉徴収票# report it first checks for the older
 * GensenChoshuHyoConfig.xml and, when that file has a row, takes all seven window and display
 * values from it instead. XmlSerializer uses the parameterless constructor and then sets the
 * public properties from the file.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config
{
    using Obtato.Kyuyo.Common;
    using Obtato.Kyuyo.Nencho.BizService.Util;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

    using System;

    /// <summary>
    /// PrintFrameConfig
    /// </summary>
    public class PrintFramePageConfig
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintFramePageConfig()
            : this(string.Empty, true, true, 736, 1024, 0, 0, 0)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printReportName">帳票名称</param>
        /// <param name="isPrintSettingDisplayed">印刷設定を表示する</param>
        /// <param name="isEmployeeSelectionDisplayed">印刷対象者を表示する</param>
        /// <param name="windowHeight">ウィンドウの高さ</param>
        /// <param name="windowWidth">ウィンドウの幅</param>
        /// <param name="windowXPosition">ウィンドウのX座標</param>
        /// <param name="windowYPosition">ウィンドウのY座標</param>
        /// <param name="windowState">ウィンドウの状態</param>
        public PrintFramePageConfig(
            string printReportName,
            bool isPrintSettingDisplayed = true,
            bool isEmployeeSelectionDisplayed = true,
            double windowHeight = 736,
            double windowWidth = 1024,
            double windowXPosition = 0,
            double windowYPosition = 0,
            byte windowState = 0)
        {
            // 帳票名取得
            if (string.IsNullOrEmpty(printReportName))
            {
                // A null or empty name becomes "temp". The parameterless constructor passes
                // string.Empty, so deserialized entries start as "temp" until the stored name is
                // assigned, and they never take the old-file path.
                PrintReportName = "temp";
            }
            else
            {
                PrintReportName = printReportName;
            }

            // 旧源泉徴収票出力設定ファイルが存在するなら、値を上書きする
            if (PrintReportName == "源泉徴収票#")
            {
                // Checked on every construction for this report name, including the defaults
                // PrintFrameConfigManager creates, so the old values win over the caller's
                // arguments for as long as the old file stays in place.
                if (ConfigCommon.ExistsOldGensenChoshuHyoConfigFile())
                {
                    // Models.PrintFrameConfig is a different type from the XML root in the Config
                    // namespace, and it is disposed when the block ends.
                    using (var tempData = new Models.PrintFrameConfig())
                    {
                        try
                        {
                            tempData.ReadXml(ConfigCommon.GetOldGensenChoshuHyoConfigPath());

                            // Only the first row is read; an empty table leaves the argument
                            // values in place.
                            if (tempData.GensenChoshuHyo.Rows.Count > 0)
                            {
                                var oldconfig = tempData.GensenChoshuHyo[0];
                                isPrintSettingDisplayed = oldconfig.IsPrintSettingDisplayed;
                                isEmployeeSelectionDisplayed = oldconfig.IsEmployeeSelectionDisplayed;
                                windowHeight = oldconfig.WindowHeight;
                                windowWidth = oldconfig.WindowWidth;
                                windowXPosition = oldconfig.WindowXPosition;
                                windowYPosition = oldconfig.WindowYPosition;
                                windowState = oldconfig.WindowState;
                            }
                        }
                        catch (Exception ex)
                        {
                            // ログ出力
                            Logger.Instance.Fatal("GensenchosyuhyoConfigの読み込み失敗", ex);
                        }
                    }
                }
            }

            // プロパティ設定
            this.IsPrintSettingDisplayed = isPrintSettingDisplayed;
            // Assigned after the migration step so that values read from the old file replace the
            // arguments; after a read error the error is logged and the argument values are used.
            this.IsEmployeeSelectionDisplayed = isEmployeeSelectionDisplayed;
            this.WindowHeight = windowHeight;
            this.WindowWidth = windowWidth;
            this.WindowXPosition = windowXPosition;
            this.WindowYPosition = windowYPosition;
            this.WindowState = windowState;
        }

        /// <summary>
        /// 帳票名称
        /// </summary>
        public string PrintReportName { get; set; }

        /// <summary>
        /// 印刷設定を表示する
        /// </summary>
        public bool IsPrintSettingDisplayed { get; set; }

        /// <summary>
        /// 印刷対象者を表示する
        /// </summary>
        public bool IsEmployeeSelectionDisplayed { get; set; }

        /// <summary>
        /// ウィンドウの高さ
        /// </summary>
        public double WindowHeight { get; set; }

        /// <summary>
        /// ウィンドウの幅
        /// </summary>
        public double WindowWidth { get; set; }

        /// <summary>
        /// ウィンドウのX座標
        /// </summary>
        public double WindowXPosition { get; set; }

        /// <summary>
        /// ウィンドウのY座標
        /// </summary>
        public double WindowYPosition { get; set; }

        /// <summary>
        /// ウィンドウの状態
        /// </summary>
        public byte WindowState { get; set; }
    }
}
