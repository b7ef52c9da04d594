/*
 * Registers the views and presenters for the real-estate breakdown dialog and the two print-only
 * pages in the shared Unity container when the module is initialized.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    /// <summary>
    /// OnDemand keeps the module from loading at startup; FudosanPrintTarget's constructor loads it
    /// through IModuleManager before the page presenters are resolved.
    /// </summary>
    [Module(OnDemand = true)]
    public class FudosanShotokuModule : IModule
    {
        private readonly IUnityContainer Container;
        public FudosanShotokuModule(IUnityContainer cont)
        {
            this.Container = cont;
        }
        #region IModule メンバ

        public void Initialize()
        {
            // RegisterType without a lifetime manager is transient in Unity, so each Resolve
            // yields a new instance.
            Container.RegisterType<IFudosanShotokuUchiwakeView, FudosanShotokuUchiwakeView>();
            Container.RegisterType<IFudosanShotokuUchiwakePresenter, FudosanShotokuUchiwakePresenter>();
            Container.RegisterType<IFudosanShotokuUchiwakeDialogView, FudosanShotokuUchiwakeDialog>();
            Container.RegisterType<IFudosanShotokuUchiwakeDialogPresenter, FudosanShotokuUchiwakeDialogPresenter>();

            Container.RegisterType<IUchiwakePagePresenter,
                    Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake.UchiwakePagePresenter>();

            Container.RegisterType<IIchiranPagePresenter,
                Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran.IchiranPagePresenter>();
        }

        #endregion
    }
}
