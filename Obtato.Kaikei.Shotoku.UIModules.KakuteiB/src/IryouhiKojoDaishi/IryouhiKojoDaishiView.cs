using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojoDaishi
{
    /// <summary>
    /// The backing sheet of the medical expense deduction statement.
    /// </summary>
    public class IryouhiKojoDaishiView : PrintOnlyPageView
    {
        public IryouhiKojoDaishiView(IryouhiKojoDaishiPagePresenter presenter, IEventAggregator ea)
            : base(OpeLogPrintId.KPNT_IryouhiKojoDaishi, new DaishiLayer("医療費控除の明細書（添付書類台紙）", presenter.BindData), ea)
        {
        }
    }

    public class IryouhiKojoDaishiPagePresenter : PrintOnlyPagePresenter
    {
        public IryouhiKojoDaishiPagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator, viewPresenter)
        {
        }
    }
}
