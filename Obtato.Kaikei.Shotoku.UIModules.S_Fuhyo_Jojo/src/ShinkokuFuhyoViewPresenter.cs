/*
 * Main presenter for the form. It copies the 申告書B section of the 所得税申告書 document into BindData and
 * back. It also handles side-view events addressed to the main view or to either page.
 * "SelectPage" only switches tabs. "OshiraseNavigation" switches to the page named in Parameter[0]
 * and lights up a spot on that page's lightbox. Any other action is ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Models;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.ToolKit.Print;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.ExtendedAdorners;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View
{
    public class ShinkokuFuhyoViewPresenter : ViewPresenter<Obtato.Kaikei.Shotoku.Data.申告書B, Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model, IShinkokuFuhyoView>, IShinkokuFuhyoViewPresenter
    {

        public ShinkokuFuhyoViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // There are three subscriptions with one handler, filtered by Parameter[0]; the
            // handler branches on Parameter[0] again to pick the page.
            var selectviewevent = _eventAggregator.GetEvent<SideViewEvent>();
            selectviewevent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                p => p.Parameter[0] == "ShinkokuFuhyoView");

            selectviewevent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                p => p.Parameter[0] == "ShinkokuFuhyoPage1");

            selectviewevent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                p => p.Parameter[0] == "ShinkokuFuhyoPage2");


        }

        /// <summary>
        /// Takes the 申告書B section of the whole return as BindData; GetBindData writes it back into
        /// the same field.
        /// </summary>
        protected override void SetBindData(ref Obtato.Kaikei.Shotoku.Data.所得税申告書 data)
        {
            BindData = data.申告書B;
        }

        protected override void GetBindData(ref Obtato.Kaikei.Shotoku.Data.所得税申告書 data)
        {
            data.申告書B = BindData;
        }

        protected override void ForEachModifiableControl(Action<System.ComponentModel.INotifyPropertyChanged> action)
        {
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private void SideViewEventHandler(SideViewEventArgs e)
        {
            PageView page = null;

            // Nothing happens if the view has not been set or is another type.
            var view = _view as IShinkokuFuhyoView;
            if (view == null)
                return;

            // Parameter[1] is the action.
            switch (e.Parameter[1])
            {
                case "SelectPage":
                    // Parameter[2] is the tab header text, such as "1面".
                    view.SelectTabItem(e.Parameter[2]);
                    return;
                case "OshiraseNavigation":
                    break;
                default:
                    return;
            }

            // For example, {"ShinkokuFuhyoPage2", "OshiraseNavigation", spot, ...} selects "2面"
            // and lights the spot; with "ShinkokuFuhyoView", page stays null and nothing is lit.
            switch (e.Parameter[0])
            {
                case "ShinkokuFuhyoPage1":
                    view.SelectTabItem("1面");
                    page = _container.Resolve<Page1.IFuhyoPage1View>() as PageView;
                    // Page 1 also receives Parameter[4], so page 1 navigation events must carry at
                    // least five parameters.
                    _container.Resolve<Page1.IFuhyoPage1View>().SetHensyuOshiraseItem(e.Parameter[4]);
                    break;
                case "ShinkokuFuhyoPage2":
                    view.SelectTabItem("2面");
                    // Because the view is a singleton, this is the same instance shown in the "2面"
                    // tab.
                    page = _container.Resolve<View.Page2.IFuhyoPage2View>() as PageView;
                    break;
                default:
                    break;
            }

            if (page != null)
            {
                // Deferred to Render priority so the tab switch above is processed before
                // Parameter[2] is lit.
                page.Dispatcher.BeginInvoke(new Action(() =>
                {
                    page.LightBoxLayer.Lightup(e.Parameter[2]);
                }),
                System.Windows.Threading.DispatcherPriority.Render);
            }
        }
    }
}
