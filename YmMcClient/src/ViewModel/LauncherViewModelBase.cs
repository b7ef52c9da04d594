using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client.ViewModel
{
    /// <summary>
    /// メイン画面の中で製品やツールを起動する画面部品の共通部分。コマンドは派生クラスが
    /// InitializeCommands で作ります。起動は同じ起動が続けて来ても 1 回にまとめます (ProcessStartLimitter)。
    /// </summary>
    internal abstract class LauncherViewModelBase : ViewModelBase
    {
        protected LauncherViewModelBase(InformationWindowViewModel mainViewModel)
        {
            this.MainViewModel = mainViewModel;
            this.InitializeCommands();
        }

        /// <summary>メイン画面のビューモデル</summary>
        public InformationWindowViewModel MainViewModel { get; private set; }

        /// <summary>コマンドを作ります。</summary>
        protected abstract void InitializeCommands();

        /// <summary>
        /// プロセスを起動します。同じファイル・引数の起動が少し前 (3 秒以内) にあったときは起動せず false を返します。
        /// 起動の失敗は例外のまま呼び出し元に返します。
        /// </summary>
        protected bool ExecProcess(ProcessStartInfo startInfo)
        {
            if (!ProcessStartLimitter.Instance.CanStartProcess(startInfo))
            {
                return false;
            }
            Process.Start(startInfo);
            return true;
        }
    }

    /// <summary>
    /// 製品ボタン・弥生ドライブの起動
    /// </summary>
    internal class ProductLauncherViewModel : LauncherViewModelBase
    {
        private const string ObtatoDriveExe = "ObtatoDrive.exe";

        public ProductLauncherViewModel(InformationWindowViewModel mainViewModel)
            : base(mainViewModel)
        {
        }

        /// <summary>製品を起動するコマンド (引数は LauncherInfo)</summary>
        public DelegateCommand<object> ExecProductCommand { get; private set; }

        /// <summary>弥生ドライブを起動するコマンド</summary>
        public DelegateCommand<object> ExecObtatoDriveCommand { get; private set; }

        protected override void InitializeCommands()
        {
            this.ExecProductCommand = new DelegateCommand<object>(this.ExecProduct);
            this.ExecObtatoDriveCommand = new DelegateCommand<object>(this.ExecObtatoDrive);
        }

        private void ExecProduct(object source)
        {
            var product = source as LauncherInfo;
            if (product == null || string.IsNullOrEmpty(product.ProductPath))
            {
                return;
            }
            try
            {
                var startInfo = new ProcessStartInfo(product.ProductPath) { WorkingDirectory = Path.GetDirectoryName(product.ProductPath) };
                if (this.ExecProcess(startInfo))
                {
                    Ymc.OpeLog.OpeLogger18.Instance.WriteProductOperationLog("DMP050-010", product);
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Instance.Error(new Log.MaintenanceCode(61408, 2010), "製品を起動できませんでした。" + product.ProductPath, ex);
            }
        }

        private void ExecObtatoDrive(object source)
        {
            try
            {
                var folder = new ModulePathManager().YDFolder;
                var startInfo = new ProcessStartInfo(Path.Combine(folder, ObtatoDriveExe)) { WorkingDirectory = folder };
                this.ExecProcess(startInfo);
            }
            catch (Exception ex)
            {
                Log.Logger.Instance.Error(new Log.MaintenanceCode(61408, 2011), "弥生ドライブを起動できませんでした。", ex);
            }
        }
    }
}
