using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Contents;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models
{
    /// <summary>
    /// The guide's shared state: the page shown, the step counts of the guide panel and the
    /// sticky-note guide. The page chosen last is kept in NaviConfig.xml and shown again at the
    /// next start.
    /// </summary>
    public class NaviViewModel : NotifyPropertyChangedObject
    {
        private readonly IUnityContainer _container;
        private readonly NaviConfig _naviConfig = new NaviConfig();
        private Type _currentPageType;

        public NaviViewModel(IUnityContainer container, IEventAggregator eventAggregator)
        {
            _container = container;
            NenchoCommands = container.Resolve<NenchoCommands>();
            NaviPanel = new NenchoNaviPanelViewModel(container, eventAggregator,
                (EmployeeModelManager)container.Resolve<IEmployeeModelManager>(), container.Resolve<IEmployeeSelector>());
            FusenGuide = new FusenGuideViewModel();

            // Opening the panel shows the sticky-note guide, so the notes are counted anew then.
            NaviPanel.IsOpeningPanelChanged += (sender, arg) => RegenerateFusenGuide();

            _naviConfig.Read();
            _currentPageType = _naviConfig.年末調整.初期表示 == NaviConfig.初期表示Type.メニュー
                ? typeof(NenchoMenuPage) : typeof(NenchoNaviPage);
        }

        public NenchoCommands NenchoCommands { get; private set; }

        public NenchoNaviPanelViewModel NaviPanel { get; private set; }

        public FusenGuideViewModel FusenGuide { get; private set; }

        /// <summary>The guide page shown (one of the Contents pages).</summary>
        public Type CurrentPageType
        {
            get { return _currentPageType; }
            set
            {
                _currentPageType = value;
                NotifyPropertyChanged(() => CurrentPageType);
            }
        }

        /// <summary>
        /// Keeps the page as the one to start with: the guide or the menu, for the year-end
        /// adjustment and for the slips of employees who left.
        /// </summary>
        public void SaveNaviConfig(Type pageType)
        {
            if (pageType == typeof(NenchoNaviPage))
            {
                _naviConfig.年末調整.初期表示 = NaviConfig.初期表示Type.ナビ;
            }
            else if (pageType == typeof(NenchoMenuPage))
            {
                _naviConfig.年末調整.初期表示 = NaviConfig.初期表示Type.メニュー;
            }
            else if (pageType == typeof(TaishokuNaviPage))
            {
                _naviConfig.退職者の源泉徴収票.初期表示 = NaviConfig.初期表示Type.ナビ;
            }
            else if (pageType == typeof(TaishokuMenuPage))
            {
                _naviConfig.退職者の源泉徴収票.初期表示 = NaviConfig.初期表示Type.メニュー;
            }
            else
            {
                return;
            }
            _naviConfig.Write();
        }

        /// <summary>The retirees' page to open: the one chosen last, guide or menu.</summary>
        public Type TaishokuPageType
        {
            get
            {
                return _naviConfig.退職者の源泉徴収票.初期表示 == NaviConfig.初期表示Type.メニュー
                    ? typeof(TaishokuMenuPage) : typeof(TaishokuNaviPage);
            }
        }

        /// <summary>Recounts the sticky notes the guide buttons stand for.</summary>
        public void RegenerateFusenGuide()
        {
            FusenGuide.RegenerateDisplayableFusens(_container.Resolve<LabelFilterModelCollection>());
        }
    }
}
