using System.Windows;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.UnityExtensions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.UI.Messages.StaticMsg;
using Obtato.Kaikei.Shotoku.Library.UI.Theme;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.Main
{
    /// <summary>
    /// Unity-based Prism bootstrapper. It registers the shell types, builds the shell window, and
    /// supplies the XML module catalog and the logger.
    /// </summary>
    public class Bootstrapper : UnityBootstrapper
    {
        // Private field to hold the view instance created in CreateShell.
        private IShellView _view;
        /// <summary>
        /// Created with the bootstrapper, so LoggerFacade never returns null.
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
            this.Container.RegisterType<IShellPresenter, ShellPresenter>();
            /// ------ Newによる生成終わり ------

            base.ConfigureContainer();
        }

        protected override DependencyObject CreateShell()
        {
            var presenter = this.Container.Resolve<IShellPresenter>();
            _view = presenter.View;
            // Registered under the name "Shell" so other code can resolve the shell as
            // IShotokuSlidingBoardHost. The cast throws if the view does not implement that
            // interface.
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

        /// <summary>
        /// Returns null until CreateShell has run.
        /// </summary>
        public IShellView GetShellView()
        {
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
