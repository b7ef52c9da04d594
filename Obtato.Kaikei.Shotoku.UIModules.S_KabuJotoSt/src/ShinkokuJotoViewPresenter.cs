/*
 * Drives the stock-transfer return's main view. It binds only the 申告書B part of the shared return
 * data through the base presenter's SetBindData and GetBindData hooks, and exposes that part
 * through the interface. It also reacts to side-menu events: a notice event for page 1 switches to
 * the "1面" tab, passes an item to the page view, and then lights up a target on that page. Events
 * do nothing until Initialize has supplied a view.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1;


namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View
{
    #region "ShinkokuJotoViewPresenter"

    /// <summary>
    /// 所得税申告書のPresenter
    /// </summary>
    public class ShinkokuJotoViewPresenter : ViewPresenter<申告書B, Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.申告書B_Model, IShinkokuJotoView>, IShinkokuJotoViewPresenter
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        public ShinkokuJotoViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // イベント登録
            _eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
               p => { return p.Parameter[0] == "ShinkokuJoto"; });

            // This second filter accepts "ShinkokuJotoPage1", while the first accepts
            // "ShinkokuJoto", and both feed the same handler on the UI thread. The true argument
            // keeps a strong reference to the subscriber.
            _eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
               p => { return p.Parameter[0] == "ShinkokuJotoPage1"; });
        }
        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 所得税申告書データをビューに設定します。
        /// </summary>
        /// <param name="data">所得税申告書データ</param>
        protected override void SetBindData(ref 所得税申告書 data)
        {
            this.BindData = data.申告書B;
        }

        /// <summary>
        /// ビューから所得税申告書データを受け取るます。
        /// </summary>
        /// <param name="data">所得税申告書データ</param>
        protected override void GetBindData(ref 所得税申告書 data)
        {
            // Writes the bound value back into the same member that SetBindData read from.
            data.申告書B = this.BindData;
        }

        /// <summary>
        /// 保持しているViewModelを調査して[n]を指定された場合は指定したアクションを呼ぶ
        /// </summary>
        /// <param name="action"></param>
        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {

        }

        /// <summary>
        /// プロパティ変更を検知します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        #endregion

        #region "イベント制御"

        /// <summary>
        /// サイドメニュー関係のイベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            IShinkokuJotoView view = this._view as IShinkokuJotoView;

            // Events that arrive before Initialize has supplied a view are ignored.
            if (view == null)
            {
                return;
            }

            PageView page = null;

            // お知らせナビからの場合
            if (e.Parameter[1] == "OshiraseNavigation")
            {
                // Only this target switches tabs. For example, parameters ["ShinkokuJotoPage1",
                // "OshiraseNavigation", key, …, item] select "1面", pass the fifth entry to the
                // page and light up the third.
                if (e.Parameter[0] == "ShinkokuJotoPage1")
                {
                    view.SelectTabItem("1面");
                    page = this._container.Resolve<IJotoPage1View>() as PageView;
                    // Both resolves return the same page instance, because the module registers it
                    // as a singleton.
                    this._container.Resolve<IJotoPage1View>().SetHensyuOshiraseItem(e.Parameter[4]);
                }

                //ライトが当たるUIを一定の状態に揃える
                if (page != null)
                {
                    // Queued at Render priority, so Lightup runs after work already queued at
                    // higher priority rather than inside this handler.
                    page.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        page.LightBoxLayer.Lightup(e.Parameter[2]); //申告書各ページのWPF部品メソッドLightupを呼ぶ
                    }), DispatcherPriority.Render);
                }
            }
        }
        #endregion

        #region "IShinkokuJotoViewPresenter メンバ"
        /// <summary>
        /// 申告書Bのデータを取得する
        /// </summary>
        Data.申告書B IShinkokuJotoViewPresenter.BindData
        {
            get { return this.BindData; }
        }

        /// <summary>
        /// 初期化処理を行います
        /// </summary>
        /// <param name="view"></param>
        void IShinkokuJotoViewPresenter.Initialize(IShinkokuJotoView view)
        {
            base.Initialize(view);
        }
        #endregion
    }
    #endregion
}
