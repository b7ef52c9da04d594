/*
 * Persists the ippan navigation panel's cursor state in the _白一ナビ section of the shared 操作ナビ
 * record. On construction it also decorates named spots in the "W_IppanPage1" and "W_IppanPage2"
 * NaviSpotlists with help messages. A page whose list is empty stores its own setup method as the
 * list's LazyInitializeMessage and registers the list again. A populated page is decorated and has
 * that callback cleared. SideViewCommand publishes a SideViewEvent tagged "W_IppanSide" with the
 * command parameter.
 */
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Ippan
{
    public class W_IppanNaviPresenter : NaviPresenterBase<IW_IppanNavi>
    {
        private IUnityContainer _container;
        public DelegateCommand<string> SideViewCommand { get; private set; }

        public W_IppanNaviPresenter(IUnityContainer container
                                 , IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            _container = container;
            // Both pages are decorated during construction, before any view is attached.
            InitilizeMessagesP1();
            InitilizeMessagesP2();
            // The canExecute delegate returns true for any parameter.
            SideViewCommand = new DelegateCommand<string>((p) =>
            {
                EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("W_IppanSide", p));
            }, (p) => { return true; });
        }


        #region Navi操作

        /// <summary>
        /// ナビの状態を保存する
        /// </summary>
        public void Save(Data.操作ナビ.ナビBase _白一ナビ)
        {
            var model = _container.Resolve<申告設定_Model>();
            // The stored record is loaded, or a new one is created when none exists, and only
            // _白一ナビ is overwritten, so other panels' sections survive the save.
            var navi = model.LoadNavi() ?? new Data.操作ナビ();
            navi._白一ナビ = _白一ナビ;
            model.SaveNavi(navi);
        }

        /// <summary>
        /// ナビの状態を戻す
        /// </summary>
        public Data.操作ナビ.ナビBase Load()
        {
            var model = _container.Resolve<申告設定_Model>();
            var res = model.LoadNavi();
            if (res != null)
            {
                // A missing record and a record without an ippan section both come back as null.
                return res._白一ナビ;
            }
            return null;
        }

        #endregion

        #region ヘルプメッセージ
        private void InitilizeMessagesP1()
        {
            var area_list = Container.Resolve<NaviSpotlist>("W_IppanPage1");
            // A null or empty list goes to the else branch, which keeps this method as the list's
            // callback.
            if (area_list != null && area_list.Count > 0)
            {
                area_list["NAVI_別表1"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["青白共通_住所氏名等"] as string });
                area_list["NAVI_専従者控除"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_専従者控除"] as string });
                area_list["NAVI_事業専従者の氏名等"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_事業専従者の氏名等"] as string });
                // On this page the fee-breakdown message is added with a 200-left, 220-top margin.
                area_list["NAVI_税理士弁護士等の報酬料金の内訳"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_税理士弁護士等の報酬料金の内訳"] as string, Margin = new System.Windows.Thickness(200, 220, 0, 0) });

                CommonLightBoxMessage(area_list);

                // This removes any callback left by an earlier empty pass now that the decorations
                // are in place.
                area_list.LazyInitializeMessage = null;
            }
            else
            {
                area_list.LazyInitializeMessage = InitilizeMessagesP1;
                // The list is registered again under the same name so the callback stored on it
                // stays with the instance.
                Container.RegisterInstance<NaviSpotlist>("W_IppanPage1", area_list);
            }
        }

        private void InitilizeMessagesP2()
        {
            var area_list = Container.Resolve<NaviSpotlist>("W_IppanPage2");
            if (area_list != null && area_list.Count > 0)
            {
                // This decoration's command publishes ShowKaikeiScreenEvent with its parameter,
                // and its margin is 100 left, 500 top.
                area_list["NAVI_減価償却費"].Decorations.Add(new KoteishisanMessageBorder { ShowKoteishisanCommand = new DelegateCommand<string>((p) => EventAggregator.GetEvent<ShowKaikeiScreenEvent>().Publish(p)), MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["白一_減価償却費"] as string, Margin = new System.Windows.Thickness(100, 500, 0, 0) });
                // The message text is null if the NavigationMessages entry is not a string.
                area_list["NAVI_売上_収入_金額の明細"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["一般_売上_収入_金額の明細"] as string, Margin = new System.Windows.Thickness(200, 220, 0, 0) });
                area_list["NAVI_仕入金額の明細"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["一般_仕入金額の明細"] as string, Margin = new System.Windows.Thickness(200, 220, 0, 0) });

                CommonLightBoxMessage(area_list);

                area_list.LazyInitializeMessage = null;
            }
            else
            {
                area_list.LazyInitializeMessage = InitilizeMessagesP2;
                Container.RegisterInstance<NaviSpotlist>("W_IppanPage2", area_list);
            }
        }

        #endregion
    }
}
