/*
 * Presents one entry of a return's TochiTate collection at a time in a tabbed view with pages 1面
 * to 5面(2), and lets the user switch between entries by index. SetBindData(ref) caches the return
 * and loads the index stored under the "TochiTate_Index" resource. An UpdateDataEvent for
 * "ShinkokuJotoShotoku" reloads that same index. ChangeIndex validates the index, updates the
 * title and rebinds through SetBindData(int), which then publishes RequestUpdatePresenterEvent.
 * SideViewEvent messages either select a tab or navigate to a page and highlight an item on its
 * lightbox layer, and edits to the bound entry's 前住所 are copied to every entry.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View
{
    public class ShinkokuJotoShotokuViewPresenter : ViewPresenter<申告所BTochiTate, 申告書B_Model, IShinkokuJotoShotokuView>, IShinkokuJotoShotokuViewPresenter
    {
        /// <summary>
        /// Cached return data; it stays null until SetBindData(ref) runs, and the update handler
        /// and SetBindData(int) do nothing while it is null.
        /// </summary>
        private 申告書B_V13 shinkokuData;
        /// <summary>
        /// -1 means no entry is bound yet, so GetBindData writes nothing back and the first valid
        /// ChangeIndex always rebinds.
        /// </summary>
        private int currentIndex = -1;
        /// <summary>
        /// -1 forces the first SetTitle call to set the title for index 0.
        /// </summary>
        private int titleIndex = -1;

        public ShinkokuJotoShotokuViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            SideViewEvent sideViewEvent = _eventAggregator.GetEvent<SideViewEvent>();
            // Each filter compares Parameter[0] with one sender name, and all seven route to the
            // same handler on the UI thread. For "KakuteiBView" only SelectPage has an effect,
            // because its OshiraseNavigation falls to the default case.
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "KakuteiBView"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "ShinkokuJotoShotokuPage1"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "ShinkokuJotoShotokuPage2"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "ShinkokuJotoShotokuPage3"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "ShinkokuJotoShotokuPage4"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "ShinkokuJotoShotokuPage5_1"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (SideViewEventArgs p) => { return p.Parameter[0] == "ShinkokuJotoShotokuPage5_2"; });
            _eventAggregator.GetEvent<UpdateDataEvent>().Subscribe(UpdateDataEventHandler, ThreadOption.UIThread, true);
        }

        protected override void SetBindData(ref 所得税申告書 data)
        {
            shinkokuData = data.申告書B.AsV130();
            // The stored index defaults to 0. An out-of-range value is rejected by CheckIndex,
            // which leaves the current binding unchanged.
            int index = (int)AppResourceHelper.GetWithDefault("TochiTate_Index", 0);
            ChangeIndex(index);
        }

        protected override void GetBindData(ref 所得税申告書 data)
        {
            申告書B_V13 bindData = data.申告書B.AsV130();
            // Nothing has been bound yet, so there is no slot to write the edited entry back into.
            if(currentIndex >= 0)
            {
                bindData.TochiTate[currentIndex] = BindData;
            }
        }

        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Parameter[1] is the action. Parameter[2] is a tab name for SelectPage and the item to
        /// light up for OshiraseNavigation, and Parameter[4] is used only for page 3. Example:
        /// {"ShinkokuJotoShotokuPage4", "OshiraseNavigation", key} selects 4面 and lights up key on
        /// the page 4 view.
        /// </summary>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            var view = _view as IShinkokuJotoShotokuView;
            if (view == null) return;
            PageView page = null;
            switch (e.Parameter[1])
            {
                case "SelectPage":
                    // A plain tab selection returns here and never reaches the lightbox step.
                    view.SelectTabItem(e.Parameter[2]);
                    return;
                case "OshiraseNavigation":
                    switch (e.Parameter[0])
                    {
                        case "ShinkokuJotoShotokuPage1":
                            {
                                view.SelectTabItem("1面");
                                var view2 = _container.Resolve<ITochiTatePage1View>() as PageView;
                                page = view2;
                            }
                            break;
                        case "ShinkokuJotoShotokuPage2":
                            {
                                view.SelectTabItem("2面");
                                var view2 = _container.Resolve<ITochiTatePage2View>() as PageView;
                                page = view2;
                            }
                            break;
                        case "ShinkokuJotoShotokuPage3":
                            {
                                view.SelectTabItem("3面");
                                var view2 = _container.Resolve<ITochiTatePage3View>() as PageView;
                                page = view2;
                                // The page 3 view is resolved a second time through its interface
                                // to pass the edit notice item in Parameter[4].
                                var viewImpl = _container.Resolve<ITochiTatePage3View>();
                                viewImpl.SetHensyuOshiraseItem(e.Parameter[4]);
                            }
                            break;
                        case "ShinkokuJotoShotokuPage4":
                            {
                                view.SelectTabItem("4面");
                                var view2 = _container.Resolve<ITochiTatePage4View>() as PageView;
                                page = view2;
                            }
                            break;
                        case "ShinkokuJotoShotokuPage5_1":
                            {
                                view.SelectTabItem("5面(1)");
                                var view2 = _container.Resolve<ITochiTatePage5_1View>() as PageView;
                                page = view2;
                            }
                            break;
                        case "ShinkokuJotoShotokuPage5_2":
                            {
                                view.SelectTabItem("5面(2)");
                                var view2 = _container.Resolve<ITochiTatePage5_2View>() as PageView;
                                page = view2;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                default:
                    return;
            }
            // page stays null if the resolved view is not a PageView, and in that case no
            // highlight is drawn.
            if (page != null)
            {
                // The highlight is queued on the page's dispatcher at Render priority rather than
                // run inline, so it executes after the tab switch above has been handed to the
                // dispatcher.
                page.Dispatcher.BeginInvoke(new Action(() => { page.LightBoxLayer.Lightup(e.Parameter[2]); }), DispatcherPriority.Render);
            }
        }


        /// <summary>
        /// SetTitle appends the 1-based entry number and titleSub to this text, so index 2 gives
        /// titleMain followed by "3枚目".
        /// </summary>
        private static readonly string titleMain = "譲渡所得の内訳書（確定申告書付表兼計算明細書）【土地・建物用】";
        private static readonly string titleSub = "枚目";

        /// <summary>
        /// The order of steps matters: validate, set the title even if the index is unchanged, stop
        /// if unchanged, then rebind and clear highlights. currentIndex is updated last, so the 5面
        /// check below still sees the old index.
        /// </summary>
        private void ChangeIndex(int newIndex)
        {
            if(!CheckIndex(newIndex))
            {
                return;
            }
            SetTitle(newIndex);
            if (newIndex == currentIndex)
            {
                return;
            }
            //view1に強制遷移
            if (currentIndex == 0 && _view != null)
            {
                // This applies only when leaving entry 0: if 5面(1) or 5面(2) is showing, the view
                // moves to 1面 before the new entry is bound.
                string currentPage = (this._view as IShinkokuJotoShotokuView).GetCurrentTabItem();
                if (currentPage != null)
                {
                    if (currentPage == "5面(1)" || currentPage == "5面(2)")
                    {
                        this.SetView1();
                    }
                }
            }
            // This rebinds to shinkokuData.TochiTate[newIndex]. It is safe only because CheckIndex
            // has already accepted newIndex.
            this.SetBindData(newIndex);
            this.SetLightBoxOff();
            currentIndex = newIndex;
        }

        void UpdateDataEventHandler(UpdateDataEventPayload payload)
        {
            if (payload.NewView == "ShinkokuJotoShotoku")
            {
                // Guards against update events that arrive before SetBindData(ref) has cached the
                // return.
                if (shinkokuData != null)
                {
                    int index = (int)AppResourceHelper.GetWithDefault("TochiTate_Index", 0);
                    ChangeIndex(index);
                    // The tab visibility is refreshed with the stored index even when ChangeIndex
                    // rejected it.
                    ChangeTab5Visibility(index);
                    SetLightBoxOff();
                }
            }
        }

        void ChangeTab5Visibility(int index)
        {
            IShinkokuJotoShotokuView view = _view as IShinkokuJotoShotokuView;
            if (view == null)
                return;
            view.ChangeTabVisibility(index);
        }

        void SetTitle(int index)
        {
            IShinkokuJotoShotokuView view = _view as IShinkokuJotoShotokuView;
            if (view == null)
                return;
            // The cached titleIndex skips resetting the title when the same entry is shown again.
            if (titleIndex != index)
            {
                view.SetTitle(titleMain + (index + 1).ToString() + titleSub);
                titleIndex = index;
            }
        }

        void SetView1()
        {
            IShinkokuJotoShotokuView view = _view as IShinkokuJotoShotokuView;
            if (view == null)
                return;
            view.SelectTabItem("1面");
        }



        bool CheckIndex(int index)
        {
            // Valid indexes run from 0 to MaxNumSet - 1.
            if(index >= 0 && index < 申告所BTochiTate.MaxNumSet)
            {
                return true;
            }
            return false;
        }



        #region IShinkokuJotoShotokuViewPresenter メンバ

        /// <summary>
        /// The explicit interface member exposes the base class's bound entry to callers that only
        /// hold the interface.
        /// </summary>
        申告所BTochiTate IShinkokuJotoShotokuViewPresenter.BindData
        {
            get { return base.BindData; }
        }

        void IShinkokuJotoShotokuViewPresenter.Initialize(IShinkokuJotoShotokuView view)
        {
            base.Initialize(view);
        }
        #endregion

        #region SetBindData(int index)
        /// <summary>
        /// The handler is detached from the previous entry's 前住所 before the swap, so that entry's
        /// edits stop propagating; the handler is then attached to the new entry. Other presenters
        /// are notified with the view name and index. The index is not checked here, so callers
        /// must pass a valid one.
        /// </summary>
        public void SetBindData(int index)
        {
            //変更イベントの登録変更をおこなう。
            if (shinkokuData != null)
            {
                if (BindData != null)
                {
                    this.BindData.TochiTatePage1.前住所.PropertyChanged -= 前住所_PropertyChanged;
                }
                this.BindData = shinkokuData.TochiTate[index];
                this.BindData.TochiTatePage1.前住所.PropertyChanged += 前住所_PropertyChanged;

                // The aggregator is resolved from the container here instead of using the injected
                // _eventAggregator.
                IEventAggregator aggregator = _container.Resolve<IEventAggregator>();
                RequestUpdatePresenterEventPayload payload = new RequestUpdatePresenterEventPayload();
                payload.view = "ShinkokuJotoShotoku";
                payload.index = index;
                aggregator.GetEvent<RequestUpdatePresenterEvent>().Publish(payload);
            }
      
        }

        /// <summary>
        /// Clears highlights on all six page views. Each resolved view must be a PageView, or the
        /// member access fails.
        /// </summary>
        public void SetLightBoxOff()
        {
            if (_view != null)
            {
               (_container.Resolve<ITochiTatePage1View>() as PageView).LightBoxLayer.Lightoff();
               (_container.Resolve<ITochiTatePage2View>() as PageView).LightBoxLayer.Lightoff();
               (_container.Resolve<ITochiTatePage3View>() as PageView).LightBoxLayer.Lightoff();
               (_container.Resolve<ITochiTatePage4View>() as PageView).LightBoxLayer.Lightoff();
               (_container.Resolve<ITochiTatePage5_1View>() as PageView).LightBoxLayer.Lightoff();
               (_container.Resolve<ITochiTatePage5_2View>() as PageView).LightBoxLayer.Lightoff();

               
            }
        }

        #endregion

        /// <summary>
        /// Copies the bound entry's new 前住所 to every entry whose value is null or different. For
        /// example, with three entries, setting entry 1 to X rewrites entries 0 and 2 and leaves
        /// entry 1 untouched because it already equals X. Only the bound entry carries this
        /// handler, so the copies do not trigger further propagation.
        /// </summary>
        void 前住所_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(sender == this.BindData.TochiTatePage1.前住所)
            {
                string data = ((住所Type)sender).Value;
                foreach (申告所BTochiTate item in shinkokuData.TochiTate)
                {
                    // The null test comes first so that Equals is never called on a null value. A
                    // null new value still overwrites entries that hold non-null values.
                    if (item.TochiTatePage1.前住所.Value == null
                        || !item.TochiTatePage1.前住所.Value.Equals(data))
                    {
                        item.TochiTatePage1.前住所.Value = data;
                    }
                }
            }
        }
    }
}
