/*
 * Starts the external network settings program YmSettingUI.exe from a System folder next to the
 * application's base directory. The path is built and logged each time the command runs, and a
 * launch failure is logged instead of thrown.
 */
namespace Obtato.Drive.Client.Presentation.Command
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;
    using Obtato.CommonApp.CCProxy;
    using Obtato.Drive.Client.Common;
    using Obtato.Drive.Client.Common.Logging;
    using static Obtato.Drive.Client.Presentation.Observer.ExternalProcessObserver;

    /// <summary>
    /// ネットワーク接続設定
    /// </summary>
    public class ShowNetworkSetting : CommandBase
    {
        /// <summary>
        /// 実行するファイルの名前
        /// </summary>
        private const string YmSettingUIExeName = "YmSettingUI.exe";

        /// <summary>
        /// 処理する。
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public override void Execute(object parameter)
        {
            try
            {
                // Started through the shell; any exception, such as a missing executable, is
                // logged and Execute returns normally.
                Process.Start(new ProcessStartInfo(this.GetYmSettingUIPath()) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                new Obtato.Drive.Client.Common.Logging.Logger().Error(Obtato.Drive.Client.Common.Logging.MaintenanceCode.Empty, "ネットワーク接続設定を起動できません。", ex);
            }
        }

        /// <summary>
        /// YmSettingUI.exeのパスを取得する。
        /// </summary>
        /// <returns>パス</returns>
        private string GetYmSettingUIPath()
        {
            // Example: a base directory of C:\App\Bin\ loses its trailing separator in
            // GetDirectoryName, its parent is C:\App, and the result is
            // C:\App\System\YmSettingUI.exe.
            var path = Path.Combine(Path.Combine(Directory.GetParent(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)).FullName, @"System"), YmSettingUIExeName);
            // Logged at info level before the launch is attempted, so the attempted path appears
            // even when starting fails.
            new Obtato.Drive.Client.Common.Logging.Logger().Info(path);
            return path;
        }
    }
}
