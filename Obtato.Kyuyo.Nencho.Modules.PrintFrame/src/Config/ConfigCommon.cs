/*
 * Builds the locations of the print settings XML files by appending a folder-and-file suffix to
 * the machine-wide common application data folder. It also tests whether the older
 * GensenChoshuHyoConfig.xml is present under the old settings folder.
 */
using System;
using System.IO;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config
{
    /// <summary>
    /// 設定ファイル関連の共通処理
    /// </summary>
    public class ConfigCommon
    {
        /// <summary>
        /// 現在のデータファイルのパスを取得する
        /// </summary>
        /// <returns>パス</returns>
        public static string GetCurrentPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        /// <summary>
        /// This is plain string concatenation with no separator inserted, so the suffix must begin
        /// with its own directory separator to land inside the common folder.
        /// </summary>
        public static string CreateConfigPath(string path)
        {
            return GetCurrentPath() + path;
        }

        public static string GetPrintConfigPath()
        {
            return CreateConfigPath(NenchoAppSettings.SettingFolderName + "PrintConfig.xml");
        }

        public static string GetPrintFrameConfigPath()
        {
            return CreateConfigPath(NenchoAppSettings.SettingFolderName + "PrintFrameConfig.xml");
        }

        /// <summary>
        /// Builds the same path as GetOldGensenChoshuHyoConfigPath, so a true result means that
        /// path pointed at a file when checked.
        /// </summary>
        public static bool ExistsOldGensenChoshuHyoConfigFile()
        {
            return File.Exists(CreateConfigPath(NenchoAppSettings.OldSettingFolderName + "GensenChoshuHyoConfig.xml"));
        }

        public static string GetOldGensenChoshuHyoConfigPath()
        {
            return CreateConfigPath(NenchoAppSettings.OldSettingFolderName + "GensenChoshuHyoConfig.xml");
        }

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigCommon()
        {
        }

        #endregion Constructors 

    }
}
