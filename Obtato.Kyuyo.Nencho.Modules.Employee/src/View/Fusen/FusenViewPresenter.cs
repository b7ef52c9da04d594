/*
 * Presenter for the fusen pane that owns one FusenListBoxViewModel, built in the constructor from
 * the container's IEmployeeSelector and CommonMasterModel. The view calls SetView during its own
 * construction to attach its list box to that model. Initialize forwards to the model, and Load
 * does nothing.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen
{
    public class FusenViewPresenter :
        KyuyoPresenterBase<int, Fusen.FusenView>
    {
        FusenListBoxViewModel _fusenListBoxViewModel;

        public FusenViewPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
            :base("FusenViewRegion", "FusenView", regionManager, eventAggregator)
        {
            // 論理ペインごとにViewModelのインスタンスが違う
            _fusenListBoxViewModel = new FusenListBoxViewModel(container,
                container.Resolve<IEmployeeSelector>(),
                container.Resolve<CommonMasterModel>(),
                eventAggregator);
        }

        /// <summary>
        /// Called from the FusenView constructor after InitializeComponent; it reads the view's
        /// named _myListBox element, which exists only after that call.
        /// </summary>
        public void SetView(FusenView fusenView)
        {
            // ViewModelをViewと接続
            _fusenListBoxViewModel.SetView(fusenView._myListBox);
        }

        /// <summary>
        /// 読み込み前の準備
        /// </summary>
        /// <remarks>
        /// Loadしたときに、ちゃんと反映されるように、Loadのまえにひとつ動作する<br/>
        /// Presenterableな処理は、直ちにここで実行するケースが多い（同じ処理が繰り返し実行されるのを防ぐため）
        /// </remarks>
        public override void Initialize()
        {
            // WorkProgressTablePresenter calls this on each activation, after its own Load, so the
            // model's Initialize can run more than once.
            _fusenListBoxViewModel.Initialize();
        }

        /// <summary>
        /// Left empty; all preparation happens in Initialize.
        /// </summary>
        public override void Load()
        {
        }
    }
}
