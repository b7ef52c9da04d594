/*
 * Provides the shared presenter lifecycle for a view hosted in a Prism region. A view built with
 * this presenter calls BindView, which fills View. After that, a ChangeViewEvent whose ViewName
 * matches stores its argument in PresenterArg and runs ShowView. ShowView calls Initialize and
 * Load, activates View in the region named RegionName, then calls DoAfterActivate. ShowHelpEvent
 * reaches every subscribed presenter, but only one whose view is visible calls ShowHelp.
 * ViewLoaded closes the screen-start timings and publishes a scale reset.
 */
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Obtato.CommonApp.Common.PresentationCommon;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace  Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// 基底プレゼンター
    /// </summary>
    public abstract class KyuyoPresenterBase<TPresenterArg, TIView> : IKyuyoPresenterBase
    {
        void IKyuyoPresenterBase.BindView(object view)
        {
            // The cast throws InvalidCastException if the bound view does not implement TIView.
            View = (TIView)view;
        }

        public readonly string RegionName;

        protected IRegionManager RegionManager { get; set; }
        protected IEventAggregator EventAggregator { get; set; }

        protected TPresenterArg PresenterArg { get; set; }

        public string ViewName { get; set; }

        public TIView View { get; set; }

        public virtual bool IsViewActive
        {
            get
            {
                // A view that is not a UserControl always counts as inactive, so its presenter
                // never shows help.
                UserControl view = View as UserControl;
                if (view == null)
                    return false;
                return view.IsVisible;
            }
        }

        public KyuyoPresenterBase(string regionName, string viewName, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            RegionName = regionName;
            ViewName = viewName;

            RegionManager = regionManager;
            EventAggregator = eventAggregator;

            // Both subscriptions pass keepSubscriberReferenceAlive as false, so the event holds
            // the presenter weakly. The presenter must be kept alive elsewhere to keep receiving
            // events.
            EventAggregator.GetEvent<ChangeViewEvent<TPresenterArg>>().Subscribe(ShowView, false);
            // ヘルプ表示イベント登録
            EventAggregator.GetEvent<ShowHelpEvent>().Subscribe(ShowHelpEventEventHandler, false);
        }

        public abstract void Initialize();
        public abstract void Load();

        private void ShowView(ChangeViewEventArg<TPresenterArg> eventArg)
        {
            // Every presenter for this TPresenterArg receives the event, and the name check picks
            // the target. A presenter whose view is not bound yet ignores the event. PresenterArg
            // is set before ShowView so that Initialize and Load can read it.
            if (this.ViewName == eventArg.ViewName && View != null)
            {
                this.PresenterArg = eventArg.PresenterArg;
                ShowView();
            }
        }

        public virtual void ShowView()
        {
            DoBeforeActivate();
            RegionManager.Regions[RegionName].Activate(View);
            DoAfterActivate();
        }

        protected virtual void ShowHelpEventEventHandler(int dummy)
        {
            if (!IsViewActive)
            {
                return;
            }

            ShowHelp();
        }

        protected virtual void ShowHelp()
        {
        }

        protected virtual void DoBeforeActivate()
        {
            // Presenter 初期化
            Initialize();
            Load();
        }

        protected virtual void DoAfterActivate()
        {
        }

        /// <summary>
        /// View読み込み後イベント
        /// </summary>
        public virtual void DoAfterViewLoaded()
        {
        }

        /// <summary>
        /// アプリケーションを終了する
        /// </summary>
        protected virtual void ExitApplication()
        {
            // Ends the process at once with exit code 0, and no further presenter code runs.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// 指定した画面を開く
        /// </summary>
        /// <typeparam name="TNextPresenterArg">Presenter作成引数の型</typeparam>
        /// <param name="viewName">開く画面の名前</param>
        /// <param name="nextPresenterArg">Presenter作成引数</param>
        public virtual void ShowView<TNextPresenterArg>(string viewName, TNextPresenterArg nextPresenterArg)
        {
            ViewUtil.ShowView(viewName, nextPresenterArg, EventAggregator);
        }

        /// <summary>
		/// View読込完了時
		/// </summary>
		public virtual void ViewLoaded()
		{
			System.Windows.Application.Current.MainWindow.Cursor = System.Windows.Input.Cursors.Arrow;
            // Timer keys take the form "ViewName:mark", so view "A" ends "A:画面起動". A key pairs
            // only with a start call that used the same text.
            PerformanceLogger.EndTime(string.Format("{0}:{1}", ViewName, PerformanceLogMarks.FunctionalDisplay));
            NPerformanceLogger.EndTime(string.Format("{0}:{1}", ViewName, "ShowShinkokushoView"));

            var arg = new ScaleUpDownChangeEventArg { ScaleKindValue = ScaleKind.RestoredDesigned };
			EventAggregator.GetEvent<ScaleUpDownChangeEvent>().Publish(arg);
		}
    }

}
