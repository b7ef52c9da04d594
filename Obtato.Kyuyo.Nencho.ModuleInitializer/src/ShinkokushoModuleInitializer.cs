/*
 * Initializes ShinkokushoModule and fourteen further modules once, on the first publish of
 * ShinkokushoModuleInitializingEvent. The constructor subscribes, and the handler resolves each
 * module from the Unity container and calls Initialize in a fixed sequence inside one lock,
 * logging after each call. The inherited flag is set only after the last module,
 * HouteiChoshoGokeihyoModule, returns, so later publishes skip the whole sequence only when every
 * call has finished.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo;
using Obtato.Kyuyo.Nencho.Modules.HokenryoKojo;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo;
using Obtato.Kyuyo.Nencho.Modules.Zenshoku.Views;
using Obtato.Kyuyo.Nencho.Modules.Zenshoku.ViewModels;
using Obtato.Kyuyo.Nencho.Modules.Zenshoku;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo;

namespace Obtato.Kyuyo.Nencho.ModuleInitializer
{
    public class ShinkokushoModuleInitializer : ModuleInitializerBase
    {
        public ShinkokushoModuleInitializer(IUnityContainer container, IEventAggregator eventAggregator) :
            base(container, eventAggregator)
        {
            EventAggregator.GetEvent<ShinkokushoModuleInitializingEvent>().Subscribe(ShinkokushoModuleInitializingEventHandler);
        }

        /// <summary>
        /// Static: all instances of this class share one lock, while IsInitialized belongs to each
        /// instance.
        /// </summary>
        private static object SyncRootInitialize = new object();

        private void ShinkokushoModuleInitializingEventHandler(int dummy)
        {
            // イベントが発行されても一度だけ実行する
            if (this.IsInitialized)
            {
                return;
            }
            // The check before the lock avoids locking once setup is done; the check inside it
            // stops a second thread that waited on the lock from running the sequence again.
            lock (SyncRootInitialize)
            {
                if (!this.IsInitialized)
                {
                    Logger.Instance.Info("申告書モジュール初期化【開始】");
                    // The calls run strictly in this order, each after the previous one returns;
                    // moving one changes which modules are already set up when it starts.
                    Container.Resolve<ShinkokushoModule>().Initialize();
                    // Each log line comes after the call it names, so the last line written shows
                    // the last module that finished.
                    Logger.Instance.Info("申告書フレームモジュール初期化");
                    
                    Container.Resolve<FuyokojoModule>().Initialize();
                    Logger.Instance.Info("扶養控除モジュール初期化");

                    Container.Resolve<HokenryoKojoModule>().Initialize();
                    Logger.Instance.Info("保険料控除モジュール初期化");

                    Container.Resolve<KihaishoKojoModule>().Initialize();
                    Logger.Instance.Info("配偶者控除モジュール初期化");

                    Container.Resolve<ZenshokuModule>().Initialize();
                    Logger.Instance.Info("前職モジュール初期化");

                    Container.Resolve<JutakuLoanModule>().Initialize();
                    Logger.Instance.Info("住宅ローンモジュール初期化");

                    Container.Resolve<NenchoMeisaiIchiranModule>().Initialize();
                    Logger.Instance.Info("年調明細一覧モジュール初期化");

                    Container.Resolve<NenchoMeisaiKojinModule>().Initialize();
                    Logger.Instance.Info("年調明細個人モジュール初期化");

                    Container.Resolve<SokatsuhyoModule>().Initialize();
                    Logger.Instance.Info("総括表モジュール初期化");

                    Container.Resolve<KinsyuhyoModule>().Initialize();
                    Logger.Instance.Info("金種表モジュール初期化");

                    Container.Resolve<GensenChoshuhyoModule>().Initialize();
                    Logger.Instance.Info("源泉徴収票モジュール初期化");

                    Container.Resolve<KafusokuZeigakuModule>().Initialize();
                    Logger.Instance.Info("過不足税額一覧表モジュール初期化");

                    Container.Resolve<HouteiTsukibetsuModule>().Initialize();
                    Logger.Instance.Info("法定調書合計表内訳（月別）モジュール初期化");

                    Container.Resolve<HouteiJyugyoinbetsuModule>().Initialize();
                    Logger.Instance.Info("法定調書合計表内訳（従業員別）モジュール初期化");

                    Container.Resolve<HouteiChoshoGokeihyoModule>().Initialize();
                    Logger.Instance.Info("法定調書合計表モジュール初期化");

                    // If any Initialize above throws, execution never reaches here: the lock is
                    // released, the flag stays false, and the next publish restarts from
                    // ShinkokushoModule, re-running the calls that had already succeeded.
                    this.InitializeCompleted();
                    Logger.Instance.Info("申告書モジュール初期化【終了】");
                }
            
            }
        }
            
        
    }
}
