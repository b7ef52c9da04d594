/*
 * Tells the rest of the application when company data becomes unusable or usable again. It does
 * this by raising Begin and End around database close and open, batch jobs and base-information
 * changes reported by the database library. It is exported through MEF as a single shared instance
 * and registers itself with ShellProxy so that object forwards notifications to it. Each
 * notification also drives the Initializer, which reloads the business service, sets database
 * availability or shuts the shell down. BaseInfoChangedEventArgs carries which kind of base
 * information changed to BaseInfoChanged subscribers.
 */
using System;
using System.ComponentModel.Composition;
using log4net;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    internal class BaseInfoChangedEventArgs : EventArgs
    {
        public BaseInfoType BaseInfoType;
    }

    /// <summary>
    /// 事業所データロック機能を提供するシングルトンクラスです。
    /// データベースライブラリ側からアクセスされます。
    /// </summary>
    [Export(typeof(IJigyoshoDataLocker))]
    [Export(typeof(IJigyoshoDataEvent))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    internal class JigyoshoDataLocker : IJigyoshoDataLocker, IJigyoshoDataEvent2, IJigyoshoDataEvent
    {
        private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// Set while a carry-over batch runs, so batches nested inside it raise no Begin or End of
        /// their own.
        /// </summary>
        private bool _inKurikoshi = false;
        private readonly Initializer _initializer;
        /// <summary>
        /// Set only by an OnOpened that got past its guard, so OnClosing tears down once per
        /// successful open and repeated closes do nothing.
        /// </summary>
        private bool _onOpened = false;

        #region Locking Event
        public event EventHandler Begin;
        private void OnBegin()
        {
            try
            {
                log.Debug("enter : これより事業所データが使えなくなります。");

                if (Begin != null)
                    Begin(this, EventArgs.Empty);
            }
            finally
            {
                log.Debug("exit");
            }
        }

        public event EventHandler End;
        private void OnEnd()
        {
            try
            {
                log.Debug("enter : 事業所データが使えるようになりました。");

                // Copies the handler so a subscriber removed during the check cannot cause a null
                // call.
                var h = End;
                if (h != null)
                {
                    log.Debug("リロードイベント開始");
                    h(this, EventArgs.Empty);
                    log.Debug("リロードイベント終了");
                }
            }
            finally
            {
                log.Debug("exit");
            }
        }
        #endregion

        public event EventHandler<BaseInfoChangedEventArgs> BaseInfoChanged;

        [ImportingConstructor]
        public JigyoshoDataLocker(Initializer initializer, ShellProxy shellProxy)
        {
            _initializer = initializer;

            // Hands this instance to ShellProxy, which is how it receives the database
            // notifications.
            shellProxy.SetEventHandler(this);
        }

        [Obsolete("H23年度版で廃止されましたので使用しないでください。")]
        public void OnBatchBegin(BatchType batchType)
        {
            log.DebugFormat("called : batchType = {0}", batchType);

            // Example: CarryOver begin raises Begin and sets the flag. An inner batch's begin and
            // end then raise nothing, and CarryOver end clears the flag and raises End.
            if (!_inKurikoshi)
                OnBegin();
            if (batchType == BatchType.CarryOver)
            {
                _inKurikoshi = true;
                log.Debug("繰越処理開始");
            }
        }

        [Obsolete("H23年度版で廃止されましたので使用しないでください。")]
        public void OnBatchEnd(BatchType batchType)
        {
            log.DebugFormat("called : batchType = {0}", batchType);

            // The business service is reloaded at every batch end, including inner batches during
            // carry-over.
            _initializer.ReloadBizService();

            if (batchType == BatchType.CarryOver)
            {
                _inKurikoshi = false;
                log.Debug("繰越処理終了");
            }

            if (!_inKurikoshi)
                OnEnd();
        }

        public void OnClosing()
        {
            log.DebugFormat("enter: _dpOpened = {0}", _onOpened);

            if (_onOpened)
            {
                _onOpened = false;
                // Availability is cleared and the instance container emptied before Begin fires,
                // so Begin subscribers see the data already closed.
                _initializer.IsDatabaseAvailable = false;

                log.Debug("disposing container");
                InstanceContainerSingleton.Container.Clear();

                OnBegin();
            }

            log.Debug("exit");
        }

        public void OnOpened()
        {
            log.Debug("enter");

            // Opens that arrive before the business service is open are ignored and leave
            // _onOpened false.
            if (!_initializer.IsBizServiceOpened)
            {
                log.Debug("through!");
                return;
            }

            _onOpened = true;
            //画面を出さずにBizServiceを戻す
            _initializer.ReloadBizService();
            _initializer.IsDatabaseAvailable = true;

            // The callback raises End whatever flag it receives.
            _initializer.ShutdownOnShinkokuInfoChanged
                ((isChanged) =>
                {
                    OnEnd();
                });

            log.Debug("exit");
        }

        public void OnBaseInfoChanged(BaseInfoType baseInfoType)
        {
            log.DebugFormat("called: baseInfoType={0}", baseInfoType);

            if (!_initializer.IsBizServiceOpened)
            {
                log.Debug("through!");
                return;
            }

            _initializer.ShutdownOnShinkokuInfoChanged((isChanged) =>
            {
                // Reloads only when the callback reports no change; either way subscribers get the
                // changed type afterwards.
                if (!isChanged)
                    _initializer.ReloadBizService();

                var h = BaseInfoChanged;
                if (h != null)
                    h(this, new BaseInfoChangedEventArgs
                    {
                        BaseInfoType = baseInfoType,
                    });
            });
        }

        #region 音通
        public void OnKurikoshiBegin()
        {
            // Asks the shell to shut down with code 0 and a completion action that does nothing.
            _initializer.ShutdownShell(0, () => { });
        }

        public void OnKurikoshiEnd()
        {
        }
        #endregion
    }
}
