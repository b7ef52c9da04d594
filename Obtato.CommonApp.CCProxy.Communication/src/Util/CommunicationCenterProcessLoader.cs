using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// コミュセン(クライアントプロセス)を起動します。
    /// </summary>
    public interface ICommunicationCenterProcessLoader
    {
        /// <summary>
        /// 指定タブを開くようにコミュセンを起動します。
        /// </summary>
        /// <param name="tabId">タブ(0:ホーム 1:データを開く 2:サポートサービス 3:製品 4:OL連携データ 5:ドライブのデータ 6:ローカルデータ)</param>
        /// <param name="productId">製品ID(タブが製品のとき)</param>
        void Boot(int tabId, string productId);

        /// <summary>
        /// 画面を出さずにコミュセンを起動し、ログイン状態の共有メモリができるまで待ちます。
        /// </summary>
        void BootandWait();
    }

    public class CommunicationCenterProcessLoader : ICommunicationCenterProcessLoader
    {
        /// <summary>共有メモリの作成を待つ上限</summary>
        private static readonly TimeSpan WaitLimit = TimeSpan.FromSeconds(60);

        public void Boot(int tabId, string productId)
        {
            Start(GetArguments(tabId, productId));
        }

        public void BootandWait()
        {
            Start(Resources.BootParam_Silent);
            var watch = Stopwatch.StartNew();
            using (var mmf = new MMFManager(Resources.MMFName))
            {
                while (!mmf.IsExist())
                {
                    if (watch.Elapsed > WaitLimit)
                    {
                        throw new TimeoutException("コミュセンの起動を確認できませんでした。");
                    }
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// タブに応じた起動引数です(コミュセン側の StartupState が読む形式)。
        /// </summary>
        internal static string GetArguments(int tabId, string productId)
        {
            switch (tabId)
            {
                case 1:
                case 5:
                    return Resources.BootParam_DataOpen;
                case 2:
                    return Resources.BoorParam_SupportService;
                case 3:
                    return Resources.BootParam_Product_Root + productId;
                case 4:
                    return Resources.BootParam_DataOpen_OLRenkei;
                case 6:
                    return Resources.BootParam_DataOpen_Local;
                default:
                    return string.Empty;
            }
        }

        private static void Start(string arguments)
        {
            IModulePathManager pathManager = new ModulePathManager();
            var exePath = Path.Combine(pathManager.CCFolder, Resources.CCProcessName + ".exe");
            using (Process.Start(new ProcessStartInfo(exePath, arguments) { UseShellExecute = false, WorkingDirectory = pathManager.CCFolder }))
            {
            }
        }
    }
}
