/*
 * Runs one update-notification pass. Fire first calls Initialize, which waits for and retries
 * client initialization, sets static WCF client options and creates the shared context. CanRun
 * then checks the restraint period, network state and two named global mutexes. Run loads the
 * installed products from the registry and, for each one, checks for a self-update and then for
 * urgent modules, recording the result through the shared context. The "YmUpdateAgent" mutex stays
 * locked in a field for the whole pass, and Dispose releases it.
 */
using Obtato.IxroTo;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using System.Collections.Generic;
using System.Linq;
using Obtato.IxroTo.BizLogic.ProductApp;

namespace Obtato.YmUpdateAgent
{
    /// <summary>
    /// AppFireworks の概要の説明です。
    /// </summary>
    internal class AppFireworks : System.IDisposable
    {
        private static readonly Obtato.YmUtil.Logger logger = new Obtato.YmUtil.Logger();

        /// <summary>
        /// Up to 6 attempts, each preceded by a 30000 ms sleep, so ClientInfo initialization waits
        /// between 30 s and 180 s in total.
        /// </summary>
        private const int LoopCount = 6;
        private const int WmiSleepTime = 30000;

        public AppFireworks()
        {
        }

        public void Fire(string[] args)
        {
            // Initialize must run first because IsActiveSeason reads sharedContext and IsOnline
            // reads ClientInfo.Instance.
            Initialize();
            if (!CanRun()) return;
            Run();
        }

        /// <summary>
        /// Set by Initialize, LoadProducts and IsUndisturbedThread respectively, and null until
        /// those run.
        /// </summary>
        SharedFireworkContext sharedContext;
        List<ProductInfo> products;
        NamedGlobalMutex mutex;

        /// <summary>
        /// 初期化処理用プロパティの設定を行います。
        /// </summary>
        private void Initialize()
        {
            Obtato.IxroTo.BizLogic.SuspendableMessageBox.IsSuspending = true;
            // Blocks for at least 30 s even when the first attempt succeeds.
            DelayRetryInitializeClientInfo();
            // ワークフローで利用するEndPointの初期化
            Obtato.NorviTor.Services.WCFClientFactory.IsUseNetworkSettingTimeout = false;
            //ワークフロー側でプロキシファイルを読み込む（ClientInfoのプロキシ設定はスキップする）
            Obtato.NorviTor.Services.WCFClientFactory.UseProxyFile = true;
            // Created only after ClientInfo has initialized, because the retry loop can throw
            // first.
            sharedContext = new SharedFireworkContext();
        }

        /// <summary>
        /// WMI例外発生時にリトライを行うためのInit
        /// </summary>
        private void DelayRetryInitializeClientInfo()
        {
            // Range(1, 6) yields 1 through 6, and retryCount serves both as the log counter and as
            // the last-attempt test.
            foreach (int retryCount in Enumerable.Range(1, LoopCount))
            {
                try
                {
                    System.Threading.Thread.Sleep(WmiSleepTime);
                    Obtato.IxroTo.BizLogic.Client.ClientInfo.Instance.Initialize();
                    //正常に通過していれば処理をリターン
                    return;
                }
                catch (Obtato.IxroTo.BizLogic.Client.WMINotRunningException)
                {
                    // Only WMINotRunningException is retried. On the sixth failure it is rethrown
                    // and leaves Fire, and any other exception type propagates on the first
                    // attempt.
                    if (retryCount == LoopCount)
                    {
                        logger.Debug("リトライ回数をオーバーしました。");
                        throw;
                    }
                    logger.Warn(new Obtato.IxroTo.Log.MaintenanceCode(20340), string.Format("WMIサービスの利用ができなかったためリトライします。 {0}回目", retryCount));
                }
            }
        }

        /// <summary>
        /// アプリケーションの状態を取得し、
        /// アプリケーションが起動していないかをチェックします。
        /// </summary>
        private bool CanRun()
        {
            // The checks short-circuit in this order, so the mutexes are only taken when the
            // restraint and network checks have passed.
            if (!IsActiveSeason()) return false;
            if (!IsOnline()) return false;
            if (!IsUndisturbedThread()) return false;
            return true;
        }

        private bool IsActiveSeason()
        {
            // 自動通信自粛期間の下記の小項目設定が「はい」（自動通信自粛真っ只中）
            // ＞Windows定時実行の通信を自粛する
            // ＞Windows自動起動の通信を自粛する
            // ＞定時実行の通信を自粛する
            // 自動通信自粛期間 下記共通小項目
            // （アップデート通知：自粛真っ只中）かつ（アップデート通知の小項目確認：自動更新、通知両方自粛）
            if (sharedContext.IsConnectionRestraintForUpdateNotification())
            {
                logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20330), "自動通信自粛期間中のため通信を行いません。");
                return false;
            }
            return true;
        }

        private bool IsOnline()
        {
            // Both the OS-level network availability and the client's network setting must allow
            // communication.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
                && Obtato.IxroTo.BizLogic.Client.ClientInfo.Instance.NetworkSettings.IsOnline != false)
            {
                return true;
            }
            logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20336), "オフライン状態のため通信を行いません。");
            return false;
        }

        private bool IsUndisturbedThread()
        {
            // Assigned to the field before Lock so Dispose can find it, and it stays locked until
            // Dispose, keeping a second agent from passing this point.
            mutex = new NamedGlobalMutex("YmUpdateAgent");
            if (!mutex.Lock())
            {
                logger.Error(new Obtato.IxroTo.Log.MaintenanceCode(20337), "多重起動しています。");
                return false;
            }
            // "YmUpdateWorking" is only probed: it is locked and immediately unlocked, so this
            // checks that no other update holds it without reserving it for this run.
            using (NamedGlobalMutex working = new NamedGlobalMutex("YmUpdateWorking"))
            {
                if (!working.Lock())
                {
                    logger.Error(new Obtato.IxroTo.Log.MaintenanceCode(20338), "他のオンラインアップデートが起動しています。");
                    return false;
                }
                working.Unlock();
            }
            return true;
        }
        /// <summary>
        /// 通知処理
        /// </summary>
        private void Run()
        {
            // If no products load, the list is empty and the loop does nothing.
            LoadProducts();

            foreach (ProductInfo p in products)
            {
                try
                {
                    FireworkContext context = new FireworkContext(FireworkMode.Notify, Obtato.IxroTo.BizLogic.Client.ClientInfo.Instance, p);

                    //最初に自己アップデートフラグを確認する
                    if (!this.FireSelfUpdateFireworks(context))
                    {
                        // return ends the whole pass and skips the remaining products, not just
                        // this one, once any product reports a self-update.
                        return;
                    }

                    //自己アップデートフラグが立っていなければ緊急更新をチェックする
                    this.FireUpdateListFireworks(context);
                }
                catch
                {
                    //例外が発生してもUpdateAgentは処理を継続
                    continue;
                }
            }

        }

        private void LoadProducts()
        {
            // Reset on each call, so products holds only this load's results.
            products = new List<ProductInfo>();
            //レジストリの引数取得はYmUpdatewが操作するものを使う。
            InstalledModule[] modules = InstalledModule.LoadFromRegistry(delegate(InstalledModule m)
            {
                //YmUpdatewと異なり、アップデートが影響するのは製品モジュールのみなので、ExePathはNullチェックする
                return !string.IsNullOrEmpty(m.ExePath);
            });

            // A null or empty registry result leaves products as an empty list.
            if (modules == null || modules.Length == 0) return;

            foreach (InstalledModule m in modules)
            {
                try
                {
                    // If any of these three steps throws, the product is not added and only the
                    // module name is logged.
                    ProductInfo pInfo = new ProductInfo(m.ExePath);
                    pInfo.StartupProduct();
                    pInfo.GetActivateStatus();
                    products.Add(pInfo);
                }
                catch
                {
                    //モジュール一つ分のProductInfoを取得できなくても処理は継続
                    
                    //取得に失敗したら一応エラーログを残す(本来起こりえない)
                    logger.Error(new Obtato.IxroTo.Log.MaintenanceCode(20339), string.Format("製品情報の読み込みに失敗しました。{0}モジュール名:{1}", System.Environment.NewLine, m.Name));
                }
            }
        }

        /// <summary>
        /// 自己アップデートの情報を確認します。
        /// </summary>
        /// <remarks>
        /// U3では製品ではなくアップデートの方式に対して行います。
        /// </remarks>
        /// <param name="context">Fireworks制御の情報です。</param>
        /// <returns>次の処理に遷移してよいかどうかを返します。</returns>
        private bool FireSelfUpdateFireworks(FireworkContext context)
        {
            // The one-time token from the CheckUrgentUpdate URL list is what GetSelfUpdateList
            // uses to fill context.SelfUpdateList.
            var urlList = context.GetUrlList(Obtato.NorviTor.Services.BizGroup.CheckUrgentUpdate);
            FireworkContextExtendedService.GetSelfUpdateList(context, urlList.OnetimeToken);

            if (context.HasSelfUpdateResult())
            {
                logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20331, 1), "最新の自己アップデートがあります。");
                // Only the version of the first self-update module is saved.
                sharedContext.SaveCommonUpdateStatusInfo(context.SelfUpdateList.Modules.First().version);
                return false;
            }

            logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20331, 2), "最新の自己アップデートはありません。");
            return true;
        }

        /// <summary>
        /// アップデート情報の一覧（差分リスト）を確認します。
        /// </summary>
        /// <param name="context">Fireworks制御の情報です。</param>
        private bool FireUpdateListFireworks(FireworkContext context)
        {
            // The second item of the returned tuple is used as the one-time token for
            // GetUpdateList.
            string onetimeToken = FireworkContextExtendedService.GetUserSegment(context).Item2;
            FireworkContextExtendedService.GetUpdateList(context, onetimeToken);
            //「製品モジュール構成リスト」には、現在インストールされているモジュールのバージョンと最新のサーバー上のバージョンを記録する
            ProductModuleCollection productModules = new ProductModuleCollection(context.Product, context.UserSegment);
            //「製品モジュール構成リスト」には、アップデートの結果を反映する
            productModules.AddUpdateModules(context.UpdateList.Modules);

            //「アップデート対象アプリケーション更新リスト」には、アンインストール予定のモジュールをリストアップする
            //「製品モジュール構成リスト」で、有効化フラグがOffになっていれば、有効化予定のモジュールと、アンインストール予定のモジュールを、どちらもリストアップする
            if (productModules.ToUninstallModules().UpdateModules.Where(m => m.Segment == context.UserSegment && m.IsUrgent).Count() > 0)
            {
                // Reached when at least one module from ToUninstallModules matches the user's
                // segment and is urgent.
                logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20332, 1), "最新の緊急モジュールがあります。");
                sharedContext.SaveCommonUpdateStatusInfo();
                context.SaveUrgencyUpdateFlag(true);
                return false;
            }

            logger.Info(new Obtato.IxroTo.Log.MaintenanceCode(20332, 2), "最新の緊急モジュールはありません。");
            // Both branches save the common status the same way and differ only in the urgency
            // flag they store.
            sharedContext.SaveCommonUpdateStatusInfo();
            context.SaveUrgencyUpdateFlag(false);
            return true;
        }

        public void Dispose()
        {
            // mutex is null when CanRun stopped before IsUndisturbedThread, and IsLocked is false
            // when Lock failed, so only a held lock is unlocked.
            if (mutex != null)
            {
                if (mutex.IsLocked)
                {
                    mutex.Unlock();
                }
                mutex.Dispose();
            }
        }
    }
}
