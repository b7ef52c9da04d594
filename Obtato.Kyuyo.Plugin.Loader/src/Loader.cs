/*
 * Keeps one loaded facade per module target year for a set of year-specific modules, and starts
 * loading the best module for a requested year on a background thread. Initialize must run first:
 * it installs a Windows Forms synchronization context on the calling thread and builds the module
 * list from the root path. Load waits out any earlier load, picks a module, raises the shared busy
 * flag and runs LoadAsync through a delegate. LoadAsync composes the facade with MEF, starts it
 * partly on the UI thread, and clears the flag when it ends. GetCurrentFacade and GetFacadeByYear
 * read the shared dictionary that LoadAsync fills, waiting on the same flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Plugin.Loader
{
    /// <summary>
    /// The fixed Guid gives the class a stable COM identity, and callers use it through ILoader.
    /// </summary>
    [Guid("81280520-B0A2-443C-B3C3-38ECA965EF2A")]
    public class Loader : ILoader
    {
        #region static member

        /// <summary>
        /// Static lock object, so the busy flag, the UI context and each load are serialized across
        /// every Loader instance, not just one.
        /// </summary>
        private static object SyncRootLoad = new object();

        /// <summary>
        /// True from the point Load starts a background load until LoadAsync's finally block runs.
        /// WaitLoadProcessing polls it and GetCurrentFacade checks it.
        /// </summary>
        private static bool IsProcessingLoad;

        /// <summary>
        /// Facades keyed by each module's primary target year. It is static and shared by all
        /// instances, kept sorted by year, and emptied entirely when any load fails.
        /// </summary>
        private static IDictionary<long, INenchoFacade> FacadeDictionary;

        /// <summary>
        /// Module chosen by the most recent Load, even when that choice was null. GetCurrentFacade
        /// resolves the facade through its primary target year.
        /// </summary>
        private static INenchoModule CurrentNenchoModule;
        #endregion static member

        // コンストラクタ
        public Loader()
        {
            Logger.Instance.Debug("public:enter");
            this._nenchoModules = new List<INenchoModule>();
            Logger.Instance.Debug("public:exit");
        }

        // staticコンストラクタ
        static Loader()
        {
            Logger.Instance.Debug("static:enter");
            IsProcessingLoad = false;
            FacadeDictionary = new SortedList<long, INenchoFacade>();
            CurrentNenchoModule = null;
            Logger.Instance.Debug("static:exit");
        }

        /// <summary>
        /// Loaderクラスの初期化
        /// </summary>
        /// <param name="rootPath">処理モジュールのルートパス</param>
        public void Initialize(string rootPath)
        {
            // The context is created once per process, on the thread that first calls Initialize.
            // Later calls install that same instance on their own thread.
            if (syncContextCommon == null)
            {
                syncContextCommon = new WindowsFormsSynchronizationContext();
                Logger.Instance.Debug("[Loader][SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());]");
            }

            SynchronizationContext.SetSynchronizationContext(syncContextCommon);

            Logger.Instance.Debug("enter");

            this._moduleRootPath = rootPath;
            // The help id is copied into the module here, so SetNendoCheckHelpId has to be called
            // before Initialize to take effect. Each call appends another module and does not
            // replace the list.
            this.GenerateNenchoModuleList();

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 年調モジュールのリストを取得します
        /// </summary>
        private void GenerateNenchoModuleList()
        {
            Logger.Instance.Debug("enter");

            var mod1 = new NenchoModule(this._moduleRootPath);
            mod1.SetHelpId(this._nendoCheckHelpId);
            this._nenchoModules.Add(mod1);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 優劣を比較して適切なモジュールを返す
        /// </summary>
        /// <param name="nenchoYear">ロード対象の年調年</param>
        /// <param name="mod1">比較対象のモジュール１</param>
        /// <param name="mod2">比較対象のモジュール２</param>
        /// <returns>所定配置方法に従って、より適切なモジュールを返す</returns>
        public INenchoModule GetMoreProperModule(long nenchoYear, INenchoModule mod1, INenchoModule mod2)
        {
            Logger.Instance.Debug("enter");

            try
            {
                // A module compared with itself, as happens on the first pass of
                // GetProperModuleVersion, returns at once.
                if (mod1.Equals(mod2))
                {// 同じ
                    return mod1;
                }

                // A module that can handle the year beats one that cannot. Year proximity is only
                // weighed when both can handle it or neither can.
                if (mod1.CanHandle(nenchoYear) && !mod2.CanHandle(nenchoYear))
                {// あきらかにmod1が優れている
                    return mod1;
                }

                if (!mod1.CanHandle(nenchoYear) && mod2.CanHandle(nenchoYear))
                {// あきらかにmod2が優れている
                    return mod2;
                }

                // For target 2023, a module aimed at 2024 beats one aimed at 2021, whatever the
                // distances: a newer module is preferred over an older one.
                if (mod1.GetPrimaryTargetYear() > nenchoYear &&
                    mod2.GetPrimaryTargetYear() < nenchoYear)
                {// mod1は未来だが、mod2がだめ
                    return mod1;
                }

                if (mod1.GetPrimaryTargetYear() < nenchoYear &&
                    mod2.GetPrimaryTargetYear() > nenchoYear)
                {// mod2は未来だが、mod1がだめ
                    return mod2;
                }

                // When both modules sit on the same side of the year, the nearer one wins. For
                // target 2023, modules at 2020 and 2022 give distances 3 and 1, so the 2022 module
                // is returned.
                long dif1 = Math.Abs(mod1.GetPrimaryTargetYear() - nenchoYear);
                long dif2 = Math.Abs(mod2.GetPrimaryTargetYear() - nenchoYear);

                if (dif1 < dif2)
                {
                    return mod1;
                }
                else if (dif1 > dif2)
                {
                    return mod2;
                }
                else
                {
                    // On an equal distance the first argument is kept. Since
                    // GetProperModuleVersion passes its running best first, the earlier module in
                    // the list wins ties.
                    return mod1;
                }
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// 指定年度にとって適切な年調モジュールのバージョンを取得する
        /// </summary>
        /// <param name="nenchoNendo">ロード対象の年調年</param>
        /// <returns>渡された年度にとって適切なモジュール。ない場合はnull。</returns>
        public INenchoModule GetProperModuleVersion(long nenchoNendo)
        {
            Logger.Instance.Debug("enter");

            try
            {
                if (this._nenchoModules.Count == 0)
                {// モジュールが１つもないのはありえないがチェックだけこなう
                    return null;
                }

                // The running best is seeded with the first entry. An exact year match anywhere
                // ends the scan early; otherwise the result is a left fold of GetMoreProperModule
                // over the list.
                var currentBest = this._nenchoModules[0];

                foreach (var nenchoModule in this._nenchoModules)
                {// 渡された年度に最適なモジュールを求める

                    if (nenchoModule.GetPrimaryTargetYear() == nenchoNendo)
                    {// もっとも適切な場合
                        return nenchoModule;
                    }

                    currentBest = GetMoreProperModule(nenchoNendo, currentBest, nenchoModule);
                }

                return currentBest;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// 指定年度に適した年調モジュールを選び、非同期でロードを開始する
        /// </summary>
        public bool Load(long loadTargetNenchoNendo, bool doLoadProperVersionIfNot,
            int windowType, long employeeId)
        {
            Logger.Instance.Debug("enter");

            try
            {
                Logger.Instance.Debug("WaitLoadProcessing entering");
                // This blocks, while still pumping messages, until an earlier background load
                // clears the busy flag, so two loads never overlap.
                this.WaitLoadProcessing();
                Logger.Instance.Debug("WaitLoadProcessing exited");

                var properModule = this.GetProperModuleVersion(loadTargetNenchoNendo);

                // とりあえず現在のモジュールをセット
                CurrentNenchoModule = properModule;

                // CurrentNenchoModule was already replaced above, so even when this returns false,
                // a later GetCurrentFacade looks up the new choice. For a null choice it returns
                // null.
                if (properModule == null)
                {// target modu;e not found
                    return false;
                }

                // A module that cannot handle the year is still loaded only when the caller allows
                // the fallback.
                if (!properModule.CanHandle(loadTargetNenchoNendo) &&
                    !doLoadProperVersionIfNot)
                {// not proper module ignore load version
                    return false;
                }

                if (!Directory.Exists(properModule.GetDirectoryPath()))
                {// not exist
                    return false;
                }

                // The busy flag is raised before the work is queued, so a caller that checks right
                // after Load returns true already sees the load as in progress.
                lock (SyncRootLoad)
                {
                    // The context is created on the thread calling Load. LoadAsync later uses Send
                    // to run StartKyuyoService back on that thread.
                    if (_uiThreadContext == null)
                    {
                        _uiThreadContext = new WindowsFormsSynchronizationContext();
                    }

                    IsProcessingLoad = true;
                }

                DataAccessMutex.StartMutex();
                // The delegate is kept in a field so LoadAsyncEndCallback can call EndInvoke on
                // the same instance. BeginInvoke runs LoadAsync on a thread-pool thread and calls
                // the callback when it ends.
                this._loadAsync = this.LoadAsync;
                this._loadAsync.BeginInvoke(
                    properModule, loadTargetNenchoNendo, LoadAsyncEndCallback, null);
                // True means only that loading started. Whether it succeeded is known only through
                // GetCurrentFacade or GetFacadeByYear.
                return true;       
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// LoadAsyncの処理待ちをする
        /// </summary>
        private void WaitLoadProcessing()
        {
            Logger.Instance.Debug("[start]");

            // Application.DoEvents keeps the message loop running while it waits. The background
            // load's Send to the UI thread needs that loop to be processed, and a plain sleep
            // would leave the load unable to finish.
            while (IsProcessingLoad)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            Logger.Instance.Debug("[end]");
        }

        /// <summary>
        /// 非同期モジュールロード処理
        /// </summary>
        /// <param name="targetModule">ロード対象モジュール</param>
        /// <returns>ロードしたファサード</returns>
        public INenchoFacade LoadAsync(INenchoModule targetModule, long nenchoYear)
        {
            Logger.Instance.Debug("enter");

            INenchoFacade ret;

            try
            {
                // The whole load runs under the static lock, so it is serialized against the flag
                // update in Load.
                lock (SyncRootLoad)
                {
                    Logger.Instance.Debug("[lock innner:start]");

                    ret = null;

                    try
                    {
                        // The check goes through the best module for this module's own year, which
                        // resolves to an entry with the same primary year. A facade composed
                        // earlier for that year is therefore reused rather than composed again.
                        if (this.HasModuleLoaded(targetModule.GetPrimaryTargetYear(), true))
                        {
                            Logger.Instance.Debug("[すでにモジュールロード済み]");
                        }
                        else
                        {
                            // The three fixed assemblies are resolved relative to the process
                            // working directory, and the module's own folder supplies the
                            // remaining parts. The container must export exactly one NenchoFacade
                            // for GetExportedValue to succeed.
                            AssemblyCatalog catalogDC = new AssemblyCatalog(".\\Obtato.Kyuyo.DataContract.dll");
                            AssemblyCatalog catalog = new AssemblyCatalog(".\\Obtato.Kyuyo.MainUnit.BizService.dll");
                            AssemblyCatalog catalogLO = new AssemblyCatalog(".\\Obtato.Kyuyo.Plugin.Loader.dll");
                            DirectoryCatalog catalogNC = new DirectoryCatalog(targetModule.GetDirectoryPath());
                            AggregateCatalog aggregateCatalog = new AggregateCatalog(catalogDC, catalog, catalogLO, catalogNC);
                            CompositionContainer container = new CompositionContainer(aggregateCatalog);

                            // The facade is stored under the module's primary target year, not
                            // under the requested year.
                            FacadeDictionary.Add(targetModule.GetPrimaryTargetYear(), container.GetExportedValue<NenchoFacade>());

                            Logger.Instance.Debug("[モジュールロード完了]");
                        }

                        ret = FacadeDictionary[targetModule.GetPrimaryTargetYear()];

                        // Send blocks this worker thread until StartKyuyoService has run on the UI
                        // thread. The requested year is narrowed to int for that call.
                        _uiThreadContext.Send((obj) =>
                            {
                                ret.StartKyuyoService((int)nenchoYear);
                            }, null);
                        
                        // Binding the module and starting the process run on the worker thread,
                        // after the UI-thread start has finished.
                        ret.SetMyNenchoModule(targetModule);
                        ret.StartNenchoProcess();
                        Logger.Instance.Debug("[年調プロセス開始]");
                    }
                    catch (Exception e)
                    {
                        // On any failure every cached facade is dropped, not only this year's, so
                        // the next Load composes from scratch. The exception then reaches
                        // LoadAsyncEndCallback.
                        FacadeDictionary.Clear();
                        Logger.Instance.Debug("[lock inner:end] " + e.ToString());
                        throw e;
                    }
                    finally
                    {
                        // Clearing the flag here, on success and on failure alike, releases
                        // WaitLoadProcessing and GetCurrentFacade.
                        IsProcessingLoad = false;
                    }

                    Logger.Instance.Debug("[lock inner:end]");

                    return ret;
                }
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }
        #region new implementations

        // 複数起動はさせない
        private static WindowsFormsSynchronizationContext syncContextCommon = null;

        /// <summary>
        /// UI-thread context used by LoadAsync. It is created lazily by the first Load, under the
        /// load lock.
        /// </summary>
        private static WindowsFormsSynchronizationContext _uiThreadContext = null;

        // 処理対象モジュールのルートパス
        private string _moduleRootPath;

        /// <summary>
        /// Candidate modules, built by Initialize. GetProperModuleVersion scans them in insertion
        /// order.
        /// </summary>
        private List<INenchoModule> _nenchoModules;

        private int _nendoCheckHelpId;

        private Func<INenchoModule, long, INenchoFacade> _loadAsync = null;
        
        private void LoadAsyncEndCallback(IAsyncResult ar)
        {
            Logger.Instance.Debug("enter");

            try
            {
                // EndInvoke rethrows whatever LoadAsync threw. Here it is only logged, so a failed
                // load shows up solely as a missing facade.
                this._loadAsync.EndInvoke(ar);
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(e.ToString());
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public void SetNendoCheckHelpId(int helpId)
        {
            Logger.Instance.Debug("enter");

            // Stored only. It reaches a module when Initialize builds the list, so it must be set
            // first.
            this._nendoCheckHelpId = helpId;

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 現在ロードしているNenchoFacadeを取得する
        /// </summary>
        /// <param name="doWaitForLoad">ロードが完了するまで待つならばtrue</param>
        /// <returns></returns>
        public INenchoFacade GetCurrentFacade(bool doWaitForLoad)
        {
            Logger.Instance.Debug("[start]");

            try
            {
                // With no wait requested, a load in progress yields null at once. Otherwise the
                // method waits, which returns immediately when nothing is loading.
                if (IsProcessingLoad && !doWaitForLoad)
                {
                    Logger.Instance.Debug("[exit on no wait]");
                    return null;
                }
                else
                {
                    Logger.Instance.Debug("WaitLoadProcessing entering");
                    this.WaitLoadProcessing();
                    Logger.Instance.Debug("WaitLoadProcessing exited");

                    // Null when no Load has run, or when the last Load found no module.
                    if (CurrentNenchoModule == null)
                    {
                        Logger.Instance.Debug("[end][_currentNenchoModule == null]");
                        return null;
                    }

                    // Still null if the load failed, because the failure cleared the dictionary.
                    return this.GetFacadeByYear(CurrentNenchoModule.GetPrimaryTargetYear());
                    
                }
            }
            finally
            {
                Logger.Instance.Debug("[end]");
            }
        }

        /// <summary>
        /// 指定年度のファサードを取得する。
        /// 年度でファサードされてなかったらnull。
        /// </summary>
        /// <param name="nenchoNendo">ロード対象の年調年</param>
        /// <returns>渡された年度にマッチするファサード</returns>
        public INenchoFacade GetFacadeByYear(long nenchoNendo)
        {
            Logger.Instance.Debug("enter");

            try
            {
                // Keys are module primary years, so a requested year that is only handled by a
                // module aimed at another year gives null here.
                if (!FacadeDictionary.ContainsKey(nenchoNendo))
                {
                    return null;
                }

                return FacadeDictionary[nenchoNendo];
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// ロード対象モジュールがロード済みかを判定する
        /// </summary>
        /// <param name="loadModuleNendo">ロード対象年</param>
        /// <param name="DoCheckAsProperVersion">ロード対象年に近いバージョンの年調モジュールがロードされているかチェックするならばtrue</param>
        /// <returns>ロード済みならばtrue</returns>
        public bool HasModuleLoaded(long loadModuleNendo, bool DoCheckAsProperVersion)
        {
            Logger.Instance.Debug("enter");

            try
            {
                // With the flag set, the year is first mapped to the best module's primary year.
                // For example, if the only module targets 2023, asking about 2022 checks key 2023.
                // Without the flag the year is looked up directly.
                bool nenchoModuleNendoLoaded = FacadeDictionary.ContainsKey(DoCheckAsProperVersion ? GetProperModuleVersion(loadModuleNendo).GetPrimaryTargetYear() : loadModuleNendo);

                Logger.Instance.Debug("[" + nenchoModuleNendoLoaded.ToString() + "]");

                return nenchoModuleNendoLoaded;
            }
            finally
            {                
                Logger.Instance.Debug("exit");
            }
        }
        #endregion new implementations

    }
}
