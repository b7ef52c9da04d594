/*
 * Persists the fudosan navigation panel's cursor state as one section of a shared 操作ナビ record. On
 * construction it also attaches help-message decorations to named spots in two NaviSpotlist pages
 * taken from the container. Each page setup either decorates a populated list and clears its
 * stored callback, or, when the list is empty, stores itself as the list's LazyInitializeMessage
 * and registers the list again. SideViewCommand publishes a SideViewEvent tagged "W_FudosanSide"
 * that carries the command parameter.
 */
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Fudosan
{
    public class W_FudosanNaviPresenter : NaviPresenterBase<IW_FudosanNavi>
    {
        private IUnityContainer _container;
        public DelegateCommand<string> SideViewCommand { get; private set; }

        public W_FudosanNaviPresenter(IUnityContainer container
                                 , IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            _container = container;
            // Both pages are set up inside the constructor, before any view is attached to this
            // presenter.
            InitilizeMessagesP1();
            InitilizeMessagesP2();
            // The canExecute delegate always returns true, so the command is never disabled.
            SideViewCommand = new DelegateCommand<string>((p) =>
            {
                EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("W_FudosanSide", p));
            }, (p) => { return true; });
        }

        #region Navi操作

        /// <summary>
        /// ナビの状態を保存する
        /// </summary>
        public void Save(Data.操作ナビ.ナビBase _白不ナビ)
        {
            var model = _container.Resolve<申告設定_Model>();
            // This is a read-modify-write: it loads the whole record, or creates one when none
            // exists, and replaces only the _白不ナビ section, so sections saved by other panels are
            // kept.
            var navi = model.LoadNavi() ?? new Data.操作ナビ();
            navi._白不ナビ = _白不ナビ;
            model.SaveNavi(navi);
        }

        /// <summary>
        /// ナビの状態を戻す
        /// </summary>
        public Data.操作ナビ.ナビBase Load()
        {
            var model = _container.Resolve<申告設定_Model>();
            var res = model.LoadNavi();
            // The result is null both when nothing is stored and when the record has no fudosan
            // section; the view clears every cursor in either case.
            if (res != null)
            {
                return res._白不ナビ;
            }
            return null;
        }

        #endregion

        #region ヘルプメッセージ
        private void InitilizeMessagesP1()
        {
            var area_list = Container.Resolve<NaviSpotlist>("W_FudosanPage1");
            // An empty list takes the else branch and leaves this method as a callback, so the
            // same setup can be run again later.
            if (area_list != null && area_list.Count > 0)
            {
                // Message text comes from the NavigationMessages dictionary; the "as string" cast
                // gives null for an entry that is not a string.
                area_list["NAVI_別表1"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["青白共通_住所氏名等"] as string });
                area_list["NAVI_専従者控除"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_専従者控除"] as string });
                area_list["NAVI_事業専従者の氏名等"].Decorations.Add(new MessageBorder { MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_事業専従者の氏名等"] as string });

                CommonLightBoxMessage(area_list);

                // This clears any callback stored by an earlier empty pass, since the page is now
                // decorated.
                area_list.LazyInitializeMessage = null;
            }
            else
            {
                area_list.LazyInitializeMessage = InitilizeMessagesP1;
                // The same list instance is registered again under its name, together with the
                // callback just stored on it.
                Container.RegisterInstance<NaviSpotlist>("W_FudosanPage1", area_list);
            }
        }

        private void InitilizeMessagesP2()
        {
            var area_list = Container.Resolve<NaviSpotlist>("W_FudosanPage2");
            if (area_list != null && area_list.Count > 0)
            {
                // "NAVI_税理士弁護士等の報酬料金の内訳"
                {
                    var border = new MessageBorder();
                    border.MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_税理士弁護士等の報酬料金の内訳"] as string;
                    // The margin (200 left, 220 top) offsets this message box within its spot.
                    border.Margin = new System.Windows.Thickness(200, 220, 0, 0);
                    area_list["NAVI_税理士弁護士等の報酬料金の内訳"].Decorations.Add(border);
                }

                // 貸付不動産の保有状況
                {
                    var border = new MessageBorder();
                    border.MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["不動産_貸付不動産の保有状況"] as string;
                    area_list["NAVI_貸付不動産の保有状況"].Decorations.Add(border);
                }

                // Besides its text, this decoration carries a command that publishes
                // ShowKaikeiScreenEvent with the clicked parameter. It is offset 100 left and 400
                // top.
                area_list["NAVI_減価償却費"].Decorations.Add(new KoteishisanMessageBorder { ShowKoteishisanCommand = new DelegateCommand<string>((p) => EventAggregator.GetEvent<ShowKaikeiScreenEvent>().Publish(p)), MessageLine = Container.Resolve<ResourceDictionary>("NavigationMessages")["白不_減価償却費"] as string, Margin = new System.Windows.Thickness(100, 400, 0, 0) });

                CommonLightBoxMessage(area_list);

                area_list.LazyInitializeMessage = null;
            }
            else
            {
                area_list.LazyInitializeMessage = InitilizeMessagesP2;
                Container.RegisterInstance<NaviSpotlist>("W_FudosanPage2", area_list);
            }
        }

        #endregion
    }
}
