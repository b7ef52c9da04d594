/*
 * Sets up the Unity container and main window for a Prism composite desktop app.
 * ConfigureContainer registers the shell view and presenter as types, then a set of shared single
 * instances, then lets the base class finish. CreateShell then resolves the presenter, keeps its
 * view, publishes that view under the name "Shell" as a sliding-board host and returns it as the
 * root window. Modules come from an XML catalog, and framework log output goes through
 * PrismLogger.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.UnityExtensions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.UI.Messages.StaticMsg;
using Obtato.Kaikei.Shotoku.Library.UI.Theme;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;

namespace Obtato.Kaikei.Shotoku.Main
{
    public class Bootstrapper : UnityBootstrapper
    {
        // Private field to hold the view instance created in CreateShell.
        private IShellView _view;
        /// <summary>
        /// Set by a field initializer, which runs before the base constructor, so LoggerFacade
        /// returns this instance from the start.
        /// </summary>
        private ILoggerFacade _logger = new PrismLogger();

        public Bootstrapper()
        {
        }

        /// <summary>
        /// コンテナを構成します。
        /// </summary>
        protected override void ConfigureContainer()
        {
            /// ------ Newによる生成 ------
            this.Container.RegisterType<IShellView, Shell>();
            // No lifetime manager is given, so Unity builds a new Shell and a new ShellPresenter
            // on each Resolve.
            this.Container.RegisterType<IShellPresenter, ShellPresenter>();
            /// ------ Newによる生成終わり ------

            this.RegisterModels();

            base.ConfigureContainer();
        }

        /// <summary>
        /// Registers what the shell and the form modules share, one instance each: the return being
        /// edited, its notices and form errors, and the models over the business service, built by
        /// the return model's factory. "InCloseProcess" stays false until the shell window closes.
        /// </summary>
        private void RegisterModels()
        {
            this.Container.RegisterInstance(typeof(bool), "InCloseProcess", false);

            var notices = new Dictionary<お知らせメッセージID, お知らせ項目>();
            var chohyoErr = new 帳票エラー情報();
            var adapters = KessanshoAdapterContainer.Create();
            var settings = new 申告設定_Model();
            var myNumber = new 個人番号_Model(settings);
            // int.Parse throws on a non-numeric resource value, which aborts container setup.
            var data = 所得税申告書_V2_0.CreateDefault((JNendo)int.Parse(Obtato.Kaikei.Shotoku.Properties.Resources.該当年度));

            this.Container.RegisterInstance(notices);
            this.Container.RegisterInstance<I帳票エラー情報>(chohyoErr);
            this.Container.RegisterInstance(adapters);
            this.Container.RegisterInstance(settings);
            this.Container.RegisterInstance(myNumber);
            this.Container.RegisterInstance(所得税申告書_Model.Factory(adapters, notices, settings, chohyoErr, myNumber));
            // Registered under its own static type and again as 所得税申告書, so resolving either one
            // returns this same object.
            this.Container.RegisterInstance(data);
            this.Container.RegisterInstance<所得税申告書>(data);
            this.Container.RegisterInstance<IShellLoadModel>(new ShellLoadModel());
            this.Container.RegisterInstance(new 月別売上勘定科目設定_Model());
            勘定科目設定_Model.主業用勘定科目設定登録(adapters, this.Container);
            勘定科目設定_Model.副業用勘定科目設定登録(adapters, this.Container);
        }

        protected override DependencyObject CreateShell()
        {
            // The view is taken from the resolved presenter rather than resolved separately, so
            // the presenter and the shell share one view instance.
            var presenter = this.Container.Resolve<IShellPresenter>();
            _view = presenter.View;
            // The cast throws if the view does not implement IShotokuSlidingBoardHost, and "Shell"
            // is the name others must resolve it by.
            Container.RegisterInstance<IShotokuSlidingBoardHost>("Shell", (IShotokuSlidingBoardHost)_view);
            (_view).Initialize(presenter);
            return _view as DependencyObject;
        }

        /// <summary>
        /// モジュールカタログを作成します。この派生クラスは、アプリケーションに特有のモジュール カタログを返す必要があります。 
        /// </summary>
        /// <returns>カタログ</returns>
        protected override IModuleCatalog GetModuleCatalog()
        {
            return new XmlModuleCatalog();
        }

        public IShellView GetShellView()
        {
            // Null until CreateShell has run.
            return this._view;
        }

        protected override Microsoft.Practices.Composite.Logging.ILoggerFacade LoggerFacade
        {
            get
            {
                return _logger;
            }
        }
    }
}
