/*
 * Presents the B income-tax return form as a tabbed view and drives which tab and item the user
 * sees in response to published events. Side-view events, filtered by their first parameter,
 * select a tab; the navigation kinds also resolve the matching page from the container and queue a
 * lightup of one item on it. While such a switch is in progress DenyFocusControl is held true, and
 * a ContextIdle dispatcher callback clears it again. Screen-switch and form-selection events each
 * feed one half of a shared helper, which can move the view to the "第一表" tab once it holds both
 * halves.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View
{
    using Microsoft.Practices.Composite.Events;
    using Data;
    using Library.Infrastructure.Events;
    using Library.DataCopy;
    using Library.UserCtrls;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;
    using Models.ShinkokushoBModel;
    using System;
    using System.ComponentModel;
    using View;
    using Page1;
    using Page2;
    using Page3;
    using Page4_1;
    using Page4_2;
    using System.Windows.Threading;

    /// <summary>
    /// The base class holds BindData and _view; this class supplies the data mapping and the
    /// event-driven tab control.
    /// </summary>
    public class KakuteiBViewPresenter : ViewPresenter<申告書B_V2_0, 申告書B_Model, IKakuteiBView>, IKakuteiBViewPresenter
    {
        /// <summary>
        /// Raised by the key and navigation actions of the side-view handler and cleared only by a
        /// ContextIdle callback, so it stays true while higher-priority dispatcher work from the
        /// tab switch runs.
        /// </summary>
        public bool DenyFocusControl { get; set; }

        /// <summary>
        /// One instance is shared by both data handlers, and each sets only its own field. Execute
        /// does nothing until both an update event and a form-selection event have arrived at least
        /// once.
        /// </summary>
        AutoSelect _autoSelect = new AutoSelect();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KakuteiBViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // イベントの購読
            SideViewEvent sideViewEvent = _eventAggregator.GetEvent<SideViewEvent>();
            // These seven subscriptions share one handler and differ only in the Parameter[0]
            // filter. An event whose sender name is not in this set is never delivered. Passing
            // true keeps the subscription alive by a strong reference.
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBView");
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBPage1");
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBPage2");
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBPage3");
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBPage4_1");
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBPage4_2");
            sideViewEvent.Subscribe(SideViewEventHandler,
                                    ThreadOption.UIThread,
                                    true,
                                    p => p.Parameter[0] == "KakuteiBPageX");
            // These two subscriptions have no filter, so the handlers do their own checks.
            _eventAggregator.GetEvent<UpdateDataEvent>().Subscribe(UpdateDataEventHandler, ThreadOption.UIThread, true);
            _eventAggregator.GetEvent<ChohyoSentakuChangedEvent>().Subscribe(ChohyoSentakuChangedEventHandler, ThreadOption.UIThread, true);
        }

        #region Overrides of ViewPresenter<申告書B_V2_0,申告書B_Model,KakuteiBView>
        /// <summary>
        /// Casts the stored form-B object to the version type, which throws if it holds a different
        /// subtype.
        /// </summary>
        protected override void SetBindData(ref 所得税申告書 data)
        {
            this.BindData = (申告書B_V2_0)data.申告書B;
        }

        /// <summary>
        /// Writes the same bound object back into the return, so the view and the return share one
        /// instance.
        /// </summary>
        protected override void GetBindData(ref 所得税申告書 data)
        {
            data.申告書B = (申告書B)this.BindData;
        }

        /// <summary>
        /// Hands the callback only the modifiable models inside BindData, so change handlers are
        /// attached to nothing else.
        /// </summary>
        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {
            // 変更可能のモデルだけ変更時のイベントハンドラを持てる
            DataCopyUtility.ForEachModifiableControl(BindData, action);
        }
        #endregion

        /// <summary>
        /// サイドビューのイベントハンドラ
        /// </summary>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // If no view has been supplied yet, the event is dropped silently.
            IKakuteiBView view = _view as IKakuteiBView;

            if (view == null)
                return;

            // This stays null for the two early-returning actions and for tab headers or senders
            // that match no case, and then no lightup is queued.
            PageView page = null; // カーソルへの対応に使う

            // Parameter[1] selects the action. Parameter[2] is the tab name for SelectPage or the
            // item key to light up. Parameter[4] is the notice item for OshiraseNavigation.
            switch (e.Parameter[1])
            {
                case "SelectPage":
                    // 別帳票画面へ移動
                    view.SelectTabItem(e.Parameter[2]);
                    // Returning here skips both the lightup and the flag reset; this action never
                    // raises the flag.
                    return;

                // If the sender is KakuteiBPageX or KakuteiBView, no tab is selected, but the flag
                // is still raised and later cleared.
                case "SelectPageKey":
                    // ファンクションキーで該当帳票へ移動
                    DenyFocusControl = true;
                    switch (e.Parameter[0])
                    {
                        case "KakuteiBPage1":
                            view.SelectTabItem("第一表");
                            break;

                        case "KakuteiBPage2":
                            view.SelectTabItem("第二表");
                            break;

                        case "KakuteiBPage3":
                            view.SelectTabItem("第三表");
                            break;

                        case "KakuteiBPage4_1":
                            view.SelectTabItem("第四表(一)");
                            break;

                        case "KakuteiBPage4_2":
                            view.SelectTabItem("第四表(二)");
                            break;
                    }
                    // フォーカスが入っていないサイドビューから該当帳票のページフォーカスを移すと
                    // 例外が発生するので回避処理
                    ((KakuteiBView)view).Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        DenyFocusControl = false;
                    }), DispatcherPriority.ContextIdle);

                    // Returning here skips the lightup block below, because this action resolves
                    // no page.
                    return;

                // Selects the sender's tab and resolves its page so the item named in Parameter[2]
                // can be lit up afterwards. A KakuteiBView sender matches no case and leaves page
                // null.
                case "ToggleNavigation":
                    DenyFocusControl = true;
                    // 帳票選択
                    switch (e.Parameter[0])
                    {
                        case "KakuteiBPage1":
                            view.SelectTabItem("第一表");
                            page = _container.Resolve<IKakuteiBPage1>() as PageView;
                            break;

                        case "KakuteiBPage2":
                            view.SelectTabItem("第二表");
                            page = _container.Resolve<IKakuteiBPage2>() as PageView;
                            break;

                        case "KakuteiBPage3":
                            view.SelectTabItem("第三表");
                            page = _container.Resolve<IKakuteiBPage3>() as PageView;
                            break;

                        case "KakuteiBPage4_1":
                            view.SelectTabItem("第四表(一)");
                            page = _container.Resolve<IKakuteiBPage4_1>() as PageView;
                            break;

                        case "KakuteiBPage4_2":
                            view.SelectTabItem("第四表(二)");
                            page = _container.Resolve<IKakuteiBPage4_2>() as PageView;
                            break;

                        // Keeps the current selection and resolves the page for whichever tab is
                        // already showing, chosen by its header text.
                        case "KakuteiBPageX":
                            // F4で選択されている帳票
                            switch ((view.SelectedTabItem as LazyView).Header as string)
                            {
                                case "第一表":
                                    page = _container.Resolve<IKakuteiBPage1>() as PageView;
                                    break;
                                case "第二表":
                                    page = _container.Resolve<IKakuteiBPage2>() as PageView;
                                    break;
                                case "第三表":
                                    page = _container.Resolve<IKakuteiBPage3>() as PageView;
                                    break;
                                case "第四表(一)":
                                    page = _container.Resolve<IKakuteiBPage4_1>() as PageView;
                                    break;
                                case "第四表(二)":
                                    page = _container.Resolve<IKakuteiBPage4_2>() as PageView;
                                    break;
                            }
                            break;
                    }
                    break;

                // Works like ToggleNavigation, but also passes Parameter[4] to the page's
                // SetHensyuOshiraseItem before the lightup. That call is not made in the
                // KakuteiBPageX branch.
                case "OshiraseNavigation":
                    DenyFocusControl = true;
                    // 帳票選択
                    switch (e.Parameter[0])
                    {
                        case "KakuteiBPage1":
                            view.SelectTabItem("第一表");
                            page = _container.Resolve<IKakuteiBPage1>() as PageView;
                            (_container.Resolve<IKakuteiBPage1>() as KakuteiBPage1).SetHensyuOshiraseItem(e.Parameter[4]);
                            break;

                        case "KakuteiBPage2":
                            view.SelectTabItem("第二表");
                            page = _container.Resolve<IKakuteiBPage2>() as PageView;
                            (_container.Resolve<IKakuteiBPage2>() as KakuteiBPage2).SetHensyuOshiraseItem(e.Parameter[4]);
                            break;

                        case "KakuteiBPage3":
                            view.SelectTabItem("第三表");
                            page = _container.Resolve<IKakuteiBPage3>() as PageView;
                            (_container.Resolve<IKakuteiBPage3>() as KakuteiBPage3).SetHensyuOshiraseItem(e.Parameter[4]);
                            break;

                        case "KakuteiBPage4_1":
                            view.SelectTabItem("第四表(一)");
                            page = _container.Resolve<IKakuteiBPage4_1>() as PageView;
                            (_container.Resolve<IKakuteiBPage4_1>() as KakuteiBPage4_1).SetHensyuOshiraseItem(e.Parameter[4]);
                            break;

                        case "KakuteiBPage4_2":
                            view.SelectTabItem("第四表(二)");
                            page = _container.Resolve<IKakuteiBPage4_2>() as PageView;
                            (_container.Resolve<IKakuteiBPage4_2>() as KakuteiBPage4_2).SetHensyuOshiraseItem(e.Parameter[4]);
                            break;

                        case "KakuteiBPageX":
                            // F4で選択されている帳票
                            switch ((view.SelectedTabItem as LazyView).Header as string)
                            {
                                case "第一表":
                                    page = _container.Resolve<IKakuteiBPage1>() as PageView;
                                    break;
                                case "第二表":
                                    page = _container.Resolve<IKakuteiBPage2>() as PageView;
                                    break;
                                case "第三表":
                                    page = _container.Resolve<IKakuteiBPage3>() as PageView;
                                    break;
                                case "第四表(一)":
                                    page = _container.Resolve<IKakuteiBPage4_1>() as PageView;
                                    break;
                                case "第四表(二)":
                                    page = _container.Resolve<IKakuteiBPage4_2>() as PageView;
                                    break;
                            }
                            break;
                    }
                    break;

                // Any other action returns before the flag is touched.
                default:
                    return;
            }

            // カーソルを表示させる部品へモード変更
            if (page != null)
            {
                // 参考資料にある譲渡所得の項目でキーダウンをすると
                // 半角文字であるにもかかわらずLightBoxがこの行以降の
                // 半角文字の項目に対して行番号を取得するので、Renderレベルの
                // 処理で対応。
                page.Dispatcher.BeginInvoke(new Action(() =>
                    page.LightBoxLayer.Lightup(e.Parameter[2])
                    ), DispatcherPriority.Render
                );
            }

            // フォーカスが入っていないサイドビューから該当帳票のページフォーカスを移すと
            // 例外が発生するので回避処理
            ((KakuteiBView)view).Dispatcher.BeginInvoke(new Action(delegate()
            {
                // This reset is reached by both navigation actions even when no page was found, so
                // the flag they raised is always cleared. Because Render outranks ContextIdle, a
                // queued lightup runs before the flag drops.
                DenyFocusControl = false;
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// 更新イベントハンドラ
        /// </summary>
        private void UpdateDataEventHandler(UpdateDataEventPayload payload)
        {
            // Only switches into the KakuteiB screen record the previous screen; switches
            // elsewhere leave OldView as it was.
            if (payload.NewView == "KakuteiB")
            {
                IKakuteiBView view = _view as IKakuteiBView;

                // For example, a switch from screen X to KakuteiB stores X and then re-evaluates
                // using the latest form selection.
                _autoSelect.OldView = payload.OldView;
                _autoSelect.Execute(view);
            }
        }

        /// <summary>
        /// 帳表選択イベントハンドラ
        /// </summary>
        private void ChohyoSentakuChangedEventHandler(ChohyoSentaku payload)
        {
            // Unlike the update handler, this handler runs for every form-selection change,
            // whichever screen is current.
            IKakuteiBView view = _view as IKakuteiBView;

            // 差分による表示の制御
            if (payload.IsChanged(ChohyoSentaku.NameType.SeikyushoAkaoMeibo, ChohyoSentaku.申告書))
            {
                // Tab visibility is recomputed only when the 申告書 entry under SeikyushoAkaoMeibo
                // differs from its previous state.
                view.ChangeTabVisibility();
            }

            // 表示の制御
            _autoSelect.ChohyoSentaku = payload;
            // Stores the new selection and re-evaluates it against the last recorded previous
            // screen.
            _autoSelect.Execute(view);
        }

        /// <summary>
        /// Holds the previous screen and the current form selection, and decides from them whether
        /// to force the "第一表" tab.
        /// </summary>
        class AutoSelect
        {           
            /// <summary>
            /// 切替え前の画面
            /// </summary>
            public string OldView;

            /// <summary>
            /// 帳表選択
            /// </summary>
            public ChohyoSentaku ChohyoSentaku;

            /// <summary>
            /// 条件に応じて第一表を選択する
            /// </summary>
            public void Execute(IKakuteiBView view)
            {
                // Both halves are required; until both events have arrived, nothing is selected.
                if (ChohyoSentaku == null || OldView == null)
                    return;

                // 画面切替え前が別表画面
                if (ChohyoSentaku.IsName(ChohyoSentaku.NameType.AutoSelectCondition_KakuteiB, OldView))
                {
                    // 選択した帳表に「申告書」がない場合は、第一表を表示する
                    if (ChohyoSentaku.GetResource(ChohyoSentaku.NameType.AutoSelectCondition_KakuteiB, OldView) == false)
                    {
                        // This is reached only when OldView is listed under
                        // AutoSelectCondition_KakuteiB and its resource is false. For example, a
                        // listed screen with false selects "第一表", while true or an unlisted screen
                        // leaves the current tab.
                        view.ChangeTabSelected("第一表");
                    }
                }
            }
        }

        #region IKakuteiBViewPresenter メンバ

        /// <summary>
        /// Gives read-only access to the base BindData through the interface.
        /// </summary>
        申告書B_V2_0 IKakuteiBViewPresenter.BindData
        {
            get { return base.BindData; }
        }

        /// <summary>
        /// Forwards the view to the base Initialize.
        /// </summary>
        void IKakuteiBViewPresenter.Initialize(IKakuteiBView view)
        {
            base.Initialize(view);
        }
        #endregion
    }
}
