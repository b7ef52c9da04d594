/*
 * Presenter for the Fuhyo navigation view that exposes the launcher state and one composite
 * command for switching views.
 */
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Fuhyo
{
    public class FuhyoNaviPresenter : NaviPresenterBase<IFuhyoNavi>
    {
        private IUnityContainer _container;

        public FuhyoNaviPresenter(IUnityContainer container, IEventAggregator eventAggregator) : base(container, eventAggregator)
        {
            _container = container;

            // NaviLauncherModelのインスタンスを生成.
            this.NaviLauncherModel = container.Resolve<NaviLauncherModel>();

            // 各系とのチェンジビュー連携処理
            this.ChangeViewCommand = new CompositeCommand();
            // Executing ChangeViewCommand passes the same string to every registered command: this
            // one publishes it as a ChangeViewEvent, and the next forwards it to
            // ChangeContentCommand.
            this.ChangeViewCommand.RegisterCommand(new DelegateCommand<string>(action => eventAggregator.GetEvent<ChangeViewEvent>().Publish(action)));
            // A CompositeCommand can execute only when every registered command can; the first
            // command has no predicate, so this command alone decides.
            this.ChangeViewCommand.RegisterCommand(NaviTransitionModel.ChangeContentCommand);
        }

        public NaviLauncherModel NaviLauncherModel { get; private set; }
        public CompositeCommand ChangeViewCommand { get; private set; }
    }
}
