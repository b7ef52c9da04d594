/*
 * Sends a start-of-online-use notice through a plugin tied to the CC domain, in the same way as
 * KaikeiOLOpen2Notify but with no result. The constructor works out the CC executable path once.
 * Execute copies that path onto the inner object and then forwards the three arguments.
 */
using System;
using System.IO;
using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;
using Obtato.CommonApp.CCProxy.ModuleLoader.Properties;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    /// <summary>
    /// 会計ソフトオンライン利用開始通知の呼出し用クラスです。
    /// </summary>
    public class KaikeiOLOpenNotify : CrossDomainDisposableBase<IKaikeiOLOpenNotifyInternal, KaikeiOLOpenNotifyInternal>, IKaikeiOLOpenNotify
    {
        private IModulePathManager pathManager;
        /// <summary>
        /// コミュセンのパス
        /// </summary>
        public string CCPath { get; set; }
        /// <summary>
        /// カタログ領域で別アプリケーションドメインを扱うアセンブリのインスタンスを生成します。<br />
        /// 事前にAppDomainWrapperSingleton.CCDomain.SetUpが必要です。<br />
        /// 関数によってappconfigが異なるためAppDomainWrapperSingleton.CCDomain.SetUp(configファイル)が必要かを検討するようにして下さい
        /// </summary>
        public KaikeiOLOpenNotify() : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess)
        {
            // The base arguments read CCDomain first, so SetupCCDomain must already have run in a
            // process other than CC. The path is the config path without its last extension, in
            // the same folder.
            pathManager = new ModulePathManager();
            // コミュセンの実行ファイルのパスを設定する
            CCPath = Path.Combine(pathManager.CCFolder, Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));
        }
        /// <summary>
        /// 会計ソフトオンライン利用開始通知を実行します。
        /// </summary>
        public void Execute(IntPtr parent, string excludeKey, int state)
        {
            // This is set on every call so that the inner object carries the path computed in the
            // constructor.
            instance.CCPath = CCPath;
            instance.Execute(parent, excludeKey, state);
        }
    }
}
