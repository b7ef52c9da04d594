/*
 * Keeps at most one live IAppDomainWrapper for each domain kind, YD and CC, in a static table, and
 * counts how many callers have set each one up. The first SetupCCDomain or SetupYDDomain call
 * creates the wrapper, and later calls only raise the count. TeardownCCDomain and TeardownYDDomain
 * lower the count and dispose the wrapper when it reaches zero, so each setup has to be paired
 * with one teardown. Setup and teardown hold the same lock. In the process whose name matches a
 * kind, setup for that kind does nothing, and its property stays null.
 */
using Obtato.CommonApp.CCProxy.ModuleLoader.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper
{
    /// <summary>
    /// コミュセン、弥生ドライブのドメイン毎のAppDomainWrapperを管理するシングルトンクラスです。<br />
    /// ドメイン毎に1個の参照のみを返します。
    /// </summary>
    /// <remarks>
    /// AppDomainWrapper系インスタンスをドメイン単位で一意に保持できるように色々工夫をしています。
    /// </remarks>
    public static class AppDomainWrapperSingleton
    {
        /// <summary>
        /// Holds the current wrapper for each kind. It is null until the first Setup and becomes
        /// null again after the last TearDown.
        /// </summary>
        private static Dictionary<DomainType, IAppDomainWrapper> instance;
        /// <summary>
        /// Counts the Setup calls not yet matched by a TearDown for each kind. TearDown keeps it at
        /// zero or above.
        /// </summary>
        private static Dictionary<DomainType, int> refConters;

        /// <summary>
        /// Setup and TearDown both take lockSetup, so the two never run at the same time on separate
        /// threads.
        /// </summary>
        private static object lockSetup;
        /// <summary>
        /// ドメイン種別
        /// </summary>
        private enum DomainType
        {
            YD,
            CC
        }

        /// <summary>
        /// Runs once before the class is first used. Both kinds get an entry here, so Setup,
        /// TearDown and the two properties can use the indexer without a ContainsKey check and
        /// never hit KeyNotFoundException.
        /// </summary>
        static AppDomainWrapperSingleton()
        {
            AppDomainWrapperSingleton.lockSetup = new object();

            AppDomainWrapperSingleton.instance = new Dictionary<DomainType, IAppDomainWrapper>();
            AppDomainWrapperSingleton.instance[DomainType.YD] = null;
            AppDomainWrapperSingleton.instance[DomainType.CC] = null;

            AppDomainWrapperSingleton.refConters = new Dictionary<DomainType, int>();
            AppDomainWrapperSingleton.refConters[DomainType.YD] = 0;
            AppDomainWrapperSingleton.refConters[DomainType.CC] = 0;
        }

        /// <summary>
        /// アプリケーションドメインを生成します。<br />
        /// 生成済みであれば参照カウンタをインクリメントして終了します。<br />
        /// なお、コミュセン環境依存を回避するために、configファイルを別階層から指定する手法を取っています。
        /// </summary>
        /// <param name="type">対象ドメイン</param>
        /// <param name="configurationPath">コミュセンのappconfig(hlp.dllの格納場所によって設定値が変わるため、指定可能にしています)</param>
        private static void Setup(DomainType type, string configurationPath, List<string> targetDirs)
        {
            lock (lockSetup)
            {
                // Returns before the count is touched. In the matching process a later TearDown
                // then finds zero, clamps it, and has nothing to dispose.
                if (IsValidProcess(type) == false)
                {
                    return;
                }

                if (instance[type] == null)
                {
                    // Disposeでオブジェクトが殺される場合があるため、nullのときはリセット
                    refConters[type] = 0;
                }
                // Only the first caller creates a wrapper, and the configurationPath and
                // targetDirs of later calls are ignored. For example, three SetupCCDomain calls
                // build one wrapper and leave the count at 3, so the third TeardownCCDomain call
                // is the one that disposes it.
                if (refConters[type] == 0)
                {
                    instance[type] = new AppDomainWrapper(configurationPath, targetDirs);
                }
                ++refConters[type];
            }
        }

        /// <summary>
        /// アプリケーションドメインの参照カウンタをデクリメント、参照が無くなれば返却を行います。<br />
        /// 参照カウンタが0の場合は、処理を行いません。
        /// これにより、初期化のない解放だけを行った場合は空実行となります。
        /// </summary>
        /// <param name="type">対象ドメイン</param>
        private static void TearDown(DomainType type)
        {
            lock (lockSetup)
            {
                // The count is lowered before it is checked. A count of 1 becomes 0 and the
                // wrapper is disposed. A count of 0 becomes -1, is clamped back to 0, and the
                // slot, which is already null, is left alone.
                --refConters[type];
                if (refConters[type] <= 0)
                {
                    // Teardownは初期化忘れする恐れがあるため、0以下になった場合は0に丸める
                    refConters[type] = 0;
                    // 参照カウンタが無くなれば返却を行う
                    if (instance[type] != null)
                    {
                        // Clearing the slot after Dispose makes the property return null and lets
                        // the next Setup build a fresh wrapper.
                        instance[type].Dispose();
                        instance[type] = null;
                    }
                }
            }
        }

        /// <summary>
        /// コミュセンのアプリケーションドメインのWrapperを取得します。<br />
        /// ドメイン生成ができないプロセスの場合はコミュセンドメインは生成されません。
        /// </summary>
        public static IAppDomainWrapper CCDomain
        {
            get
            {
                // Reads the slot without taking the lock. It is null before setup, after the last
                // teardown, and in the CC process at all times.
                return instance[DomainType.CC];
            }
        }

        /// <summary>
        /// 弥生ドライブのアプリケーションドメインのWrapperを取得します。<br />
        /// ドメイン生成ができないプロセスの場合は弥生ドライブドメインは生成されません。
        /// </summary>
        public static IAppDomainWrapper YDDomain
        {
            get
            {
                // Behaves like CCDomain: the value is null before setup, after the last teardown,
                // and in the YD process at all times.
                return instance[DomainType.YD];
            }
        }

        /// <summary>
        /// コミュセン用アプリケーションドメインを構築します。生成済みであれば参照カウンタをインクリメントします。<br />
        /// ドメインを構築できないプロセスから実行したとき、ドメインは構築しません。エラーでも無く、処理も行いません。
        /// </summary>
        /// <param name="configurationPath">コミュセンのappconfig(弥生共通モジュールのOLDTのdllの格納場所によって設定値が変わるため、指定可能にしています)</param>
        public static void SetupCCDomain(string configurationPath, List<string> targetDirs)
        {
            Setup(DomainType.CC, configurationPath, targetDirs);
        }

        /// <summary>
        /// コミュセン用アプリケーションドメインを解放します。参照カウンタがゼロになれば返却を行います。
        /// </summary>
        public static void TeardownCCDomain()
        {
            TearDown(DomainType.CC);
        }

        /// <summary>
        /// 弥生ドライブ用アプリケーションドメインを構築します。生成済みであれば参照カウンタをインクリメントします。<br />
        /// ドメインを構築できないプロセスから実行したとき、ドメインは構築しません。エラーでも無く、処理も行いません。<br />
        /// </summary>
        /// <param name="configurationPath">コミュセンのappconfig(弥生共通モジュールのOLDTのdllの格納場所によって設定値が変わるため、指定可能にしています)</param>
        public static void SetupYDDomain(string configurationPath, List<string> targetDirs)
        {
            Setup(DomainType.YD, configurationPath, targetDirs);
        }

        /// <summary>
        /// 弥生ドライブ用アプリケーションドメインを解放します。参照カウンタがゼロになれば返却を行います。
        /// </summary>
        public static void TeardownYDDomain()
        {
            TearDown(DomainType.YD);
        }

        /// <summary>
        /// Setupしてよいかの判断をする汎用関数
        /// </summary>
        /// <param name="type">ドメイン種別</param>
        /// <returns>Setupしてよい場合はtrue(対象ドメイン自身のプロセスではSetupしない)</returns>
        private static bool IsValidProcess(DomainType type)
        {
            // ProcessName is the executable name without its extension. It is compared by exact,
            // case-sensitive match with the two names stored in Resources.
            var processName = Process.GetCurrentProcess().ProcessName;

            // 弥生ドライブとコミュセン以外はここで終了する
            if (processName != Resources.YDProcessName && processName != Resources.CCProcessName)
            {
                // Any other process may build both kinds.
                return true;
            }
            switch (type)
            {
                case DomainType.YD:
                    // In the YD process only the CC domain may be built, and in the CC process
                    // only the YD domain.
                    return processName != Resources.YDProcessName;
                case DomainType.CC:
                    return processName != Resources.CCProcessName;
                default:
                    // This branch can be reached only by an enum value other than YD or CC.
                    throw new ArgumentException();
            }
        }
    }
}
