/*
 * Opens a screen through a plugin tied to the CC domain and returns the plugin's result.
 * KaikeiOLOpen2Notify is the caller-side object. Its base receives the CC worker domain, the CC
 * target directories and a check that rejects the CC process, and its constructor works out the CC
 * executable path once. Each Execute copies that path onto the inner KaikeiOLOpen2NotifyInternal
 * and forwards the call. The inner object calls the plugin's Execute by reflection, reads the
 * returned string as JSON, and copies the fields into KaikeiOLOpen2NotifyResultCrossDomain.
 */
using System;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.OLDT.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.Properties;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using System.IO;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    /// <summary>
    /// Holds the result that KaikeiOLOpen2NotifyInternal.Execute fills from the deserialized data.
    /// The values pass through unchanged, and the class has no logic of its own.
    /// </summary>
    [Serializable]
    public class KaikeiOLOpen2NotifyResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// 結果種別
        /// </summary>
        /// <remarks>
        /// -2:戻る
        ///-1:ユーザーキャンセル
        ///0:成功
        ///1:エラー
        ///</remarks>
        public int ResultType
        {
            get;
            set;
        }
        /// <summary>
        /// エラーコード
        /// </summary>
        public string ResultCode
        {
            get;
            set;
        }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ResultMessage
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 認証連携履歴用画面を開く呼出し用クラスです。
    /// </summary>
    public class KaikeiOLOpen2Notify : CrossDomainDisposableBase<IKaikeiOLOpen2NotifyInternal, KaikeiOLOpen2NotifyInternal>, IKaikeiOLOpen2Notify
    {
        /// <summary>
        /// Resolves the CC folder and config path. It is read only in the constructor.
        /// </summary>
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
        public KaikeiOLOpen2Notify() : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess)
        {
            // The base arguments have already read CCDomain, so SetupCCDomain must have run in a
            // process other than CC, because CCDomain is null otherwise. The CC path is the config
            // path with its last extension removed: C:\app\mc\Client.exe.config gives
            // C:\app\mc\Client.exe.
            pathManager = new ModulePathManager();
            // コミュセンの実行ファイルのパスを設定する
            CCPath = Path.Combine(pathManager.CCFolder, Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));
        }
        public KaikeiOLOpen2NotifyResultCrossDomain Execute(IntPtr parent, string excludeKey, int state)
        {
            // This is set on every call because the inner object passes its own CCPath to the
            // plugin as the fourth argument, and its constructor leaves CCPath unset.
            instance.CCPath = CCPath;
            return instance.Execute(parent, excludeKey, state);
        }
    }

    public class KaikeiOLOpen2NotifyInternal : RefelctiveExecuteMEFProxyBase, IKaikeiOLOpen2NotifyInternal
    {
        /// <summary>
        /// Passes the plugin's type name from Resources, and the base constructor uses it to load
        /// that type from the CC proxy assembly and create the plugin.
        /// </summary>
        public KaikeiOLOpen2NotifyInternal() : base(Resources.KaikeiOLOpen2NotifyType)
        {
        }
        /// <summary>
        /// コミュセンのパス
        /// </summary>
        public string CCPath { get; set; }
        /// <summary>
        /// 認証連携履歴用画面を開きます。
        /// </summary>
        public KaikeiOLOpen2NotifyResultCrossDomain Execute(IntPtr parent, string excludeKey, int state)
        {
            // The plugin's Execute receives its arguments in this order: parent, excludeKey,
            // state, CCPath. Its string result is read by DTYDDataDefExt with
            // DataContractJsonSerializer into KaikeiOLOpen2NotifyResultDC.
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<KaikeiOLOpen2NotifyResultDC>(Invoke(new object[] { parent, excludeKey, state, CCPath }));
            // NOTE:MarshalByRefObjectの継承クラスにDataContractを付与することができないため、結果クラスをユーティリティクラスに転記している。
            return new KaikeiOLOpen2NotifyResultCrossDomain
            {
                ResultType = result.ResultType,
                ResultCode = result.ResultCode,
                ResultMessage = result.ResultMessage
            };
        }
    }
}
