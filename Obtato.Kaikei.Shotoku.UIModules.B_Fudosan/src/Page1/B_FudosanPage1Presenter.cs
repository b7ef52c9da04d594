/*
 * Presenter for page one. It shares the parent view presenter's binding object, copies
 * IsFudosanKengyo from the adapter's JigyoshoAdp into that object, forwards on-screen zoom events
 * to the page, and opens the account-setting board. When IsFudosan is false but IsFudosanKengyo is
 * true, it builds the board itself instead of using the base version.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Data;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    /// <summary>
    /// 青色申告決算書フォーム１部のプレゼンター
    /// </summary>
    public class B_FudosanPage1Presenter : PagePresenter, IB_FudosanPage1Presenter
    {
        /// <summary>
        /// ページビュー
        /// </summary>
        public IB_FudosanPage1 Page { get; set; }

        /// <summary>
        /// 青色申告決算書フォーム１部のバインディングソース
        /// </summary>
        public 青色申告決算書_不動産所得用_V4_0 BindData
        {
            // This is the same instance the parent presenter exposes, so the page and every layer
            // bound to it edit one object.
            get;
            set;
        }

        /// <summary>
        /// 青色申告決算書フォーム１部のプレゼンターコンストラクタ
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <param name="eventAggregator">IEventAggregator</param>
        /// <param name="viewPresenter">親ビューのプレゼンター</param>
        public B_FudosanPage1Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_FudosanViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            //拡張縮小設定
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(this.ZoomEventHandler, ThreadOption.UIThread, true);
         
            //バインディングソース設定
            this.BindData = viewPresenter.BindData;

            // The flag is copied once at construction, so BindData keeps the value the adapter
            // held at that time.
            var adapterContainer = _container.Resolve<KessanshoAdapterContainer>();
            this.BindData.IsFudosanKengyo = adapterContainer.JigyoshoAdp.IsFudosanKengyo;
        }

        /// <summary>
        /// 一部ズーム対応拡張縮小イベントのハンドラー
        /// </summary>
        /// <param name="palam">EventArgs</param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // The zoom event is subscribed on the UI thread with a strong reference, and zoom
            // values meant for printing are ignored here.
            if (!palam.IsPrint)
            {
                // This relies on Page, which the page view's constructor sets.
                this.Page.Zoom(palam.Value);
            }
        }

        #region IShotokuKessanshoPresenter メンバ

        /// <summary>
        /// 科目設定モードレスボードを表示し、デフォルト科目を入力ボックスにセットするメソッド
        /// </summary>
        /// <param name="paper">モードレスボードの背景となる入力画面となるページ</param>
        /// <param name="element">デフォルト科目の隣となる科目が入力するコントロール</param>
        /// <param name="sender">科目設定モードレスボードのコール元コントロール</param>
        public override void ShowKamokuSetteiBoard(FrameworkElement paper, FrameworkElement element, FrameworkElement sender)
        {
            #region 不動産業による条件判断

            // If IsFudosan is true, the base board is used; otherwise the board is shown only when
            // IsFudosanKengyo is exactly true, and in every other case the call does nothing.
            var adapterContainer = _container.Resolve<KessanshoAdapterContainer>();
            if (adapterContainer.JigyoshoAdp.IsFudosan)
            {
                base.ShowKamokuSetteiBoard(paper, element, sender);
            }
            else if (adapterContainer.JigyoshoAdp.IsFudosanKengyo == true)
            {
            #endregion

                // The point ten units above and to the left of the element is mapped into paper
                // coordinates, so an element at (200, 300) on the paper gives (190, 290). A null
                // element gives (0, 0).
                Point? location = element == null ? new Point(0, 0) : element.TransformToVisual(paper).Transform(new Point(-10, -10));

                // The sender stays disabled until the callback below re-enables it.
                sender.IsEnabled = false;

                // This callback is handed to ShowBoard; it re-enables the sender and returns focus
                // to the element when there is one.
                Action action = () =>
                {
                    sender.IsEnabled = true;
                    if (element != null)
                    {
                        element.Focus();
                    }
                };

                // The view is built lazily inside ShowBoard. Its presenter is loaded with the
                // element's Tag cast to string (null when there is no element), and the resulting
                // surface is anchored to the paper at the location computed above.
                Func<SurfaceDesign> getSetteiView = () =>
                {
                    var viewPresenter = _container.Resolve<IKamokuSetteiPresenter>();
                    viewPresenter.LoadDataSub(element == null ? null : (string)element.Tag);

                    var view = viewPresenter.View;
                    view.Initialize(viewPresenter);

                    return new SurfaceDesign(view as FrameworkElement)
                    {
                        BackwardSource = paper,
                        BackwardLocation = location.Value,
                    };
                };

                this.ShowBoard(getSetteiView, action);
            }
        }
        #endregion
    }
}
