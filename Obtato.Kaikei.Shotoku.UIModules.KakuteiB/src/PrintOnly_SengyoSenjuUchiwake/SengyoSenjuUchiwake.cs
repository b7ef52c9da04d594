using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SengyoSenjuUchiwake
{
    /// <summary>
    /// Matters on family employees (print only): the family employee rows of page 2.
    /// </summary>
    public class SengyoSenjuUchiwake : PrintOnlyPageView
    {
        public SengyoSenjuUchiwake(SengyoSenjuUchiwakePresenter presenter, IEventAggregator ea)
            : base(OpeLogPrintId.KPNT_JigyoSenjusha, new DaishiLayer("事業専従者に関する事項", presenter.BindData, new SengyoSenjuUchiwakeLayer()), ea)
        {
        }
    }

    /// <summary>
    /// The list of family employee rows.
    /// </summary>
    public partial class SengyoSenjuUchiwakeLayer : ItemsControl
    {
        public SengyoSenjuUchiwakeLayer()
        {
            InitializeComponent();
        }
    }

    public class SengyoSenjuUchiwakePresenter : PrintOnlyPagePresenter
    {
        public SengyoSenjuUchiwakePresenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator, viewPresenter)
        {
        }
    }
}
