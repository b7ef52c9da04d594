/*
 * Opens and closes sliding-board panels on the shell host and forwards Ctrl+wheel zoom requests
 * through the event aggregator. Each Show method builds an initialize closure that resolves a
 * presenter from the Unity container, initializes its view and wraps it in a SurfaceDesign placed
 * relative to a source element; ShowBoard runs that closure later on the dispatcher and slides the
 * surface in. Most element-based overloads disable the triggering control first and give ShowBoard
 * an onClosed callback that re-enables it and returns focus when the host raises BoardClosed.
 * CloseBoard asks the same named host to slide out.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using System.Windows.Threading;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// コンテナサンプルページプレゼンター
    /// </summary>
    public class PagePresenter
    {
        /// <summary>
        /// Used to resolve presenters and the "Shell" sliding-board host each time a board is shown
        /// or closed.
        /// </summary>
        protected readonly IUnityContainer _container;
        protected readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Looked up once in the constructor and reused by every PublishWheelZoomEvent call.
        /// </summary>
        protected readonly WheelZoomEvent _wheelZoomEvent;

        /// <summary>
        /// DIコンテナ
        /// </summary>
        public IUnityContainer Container { get { return _container; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        public PagePresenter(IUnityContainer container, IEventAggregator eventAggregator)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _wheelZoomEvent = _eventAggregator.GetEvent<WheelZoomEvent>();
        }

        /// <summary>
        /// ホイールズームイベント発行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PublishWheelZoomEvent(object sender, MouseWheelEventArgs e)
        {
            // Only Ctrl+wheel is published as zoom; a plain wheel is left for normal scrolling.
            // Only the Down flag is tested, so a key that is also Toggled still counts as pressed.
            if ((Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) == KeyStates.Down ||
                (Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) == KeyStates.Down)
            {
                if (_wheelZoomEvent != null)
                {
                    // The raw wheel delta is published, positive when the wheel rolls forward;
                    // e.Handled is not set, so the wheel event keeps routing.
                    _wheelZoomEvent.Publish(e.Delta);
                }
            }
        }

        /// <summary>
        /// 指定したイベントを取得する
        /// </summary>
        /// <typeparam name="TEventType"></typeparam>
        /// <returns></returns>
        public TEventType GetEvent<TEventType>() where TEventType : Microsoft.Practices.Composite.Events.EventBase
        {
            // Lets views and subclasses reach any aggregator event without holding the aggregator
            // themselves.
            return _eventAggregator.GetEvent<TEventType>();
        }

        #region boardの表示処理

        #region 不動産所得の内訳

        /// <summary>
        /// 不動産所得の内訳Boardを表示するメソッド
        /// </summary>
        public void ShowFudosanShotokuUchiwakeBoard(FrameworkElement src, Point location, object tag, Action onClosed)
        {
            // Runs only when ShowBoard's deferred callback fires, so the presenter is resolved and
            // the view built then, not when this method is called.
            Func<SurfaceDesign> initialize = () =>
            {
                var presenter = _container.Resolve<FudosanShotoku.IFudosanShotokuUchiwakePresenter>();

                // Viewに必要な情報を設定
                var view = presenter.View;
                // The view gets its own presenter before being wrapped, so it is ready when the
                // surface slides in.
                view.Initialize(presenter);

                // Surfaceの外観の初期化　特に起動する位置を指定する
                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }

        /// <summary>
        /// 不動産所得の内訳Boardを表示するメソッド
        /// </summary>
        public void ShowFudosanShotokuUchiwakeBoard(Visual visual, FrameworkElement element, UIElement parent)
        {
            // Location is the point ten units up and left of the element's top-left corner in
            // visual's coordinates; an element at (200, 50) gives (190, 40), and a null element
            // gives (0, 0).
            var location = element == null
                ? new Point(0, 0)
                : element.TransformToVisual(visual).Transform(new Point(-10, -10));

            // parent stays disabled while the board is open; the onClosed callback below is what
            // enables it again.
            parent.IsEnabled = false;
            Action onClosed = () =>
            {
                parent.IsEnabled = true;
                element.Focus();
            };


            // visual also becomes the BackwardSource, so a visual that is not a FrameworkElement
            // passes null there.
            ShowFudosanShotokuUchiwakeBoard(visual as FrameworkElement, location, element.Tag, onClosed);
        }
        #endregion

        #region 科目設定スライドパネルを表示するメソッド

        /// <summary>
        /// 科目設定スライドパネルを表示するメソッド
        /// </summary>
        public virtual void ShowKamokuSetteiBoard(FrameworkElement src, FrameworkElement element, FrameworkElement sender)
        {
            // Same placement rule as the other overloads: (-10, -10) from element's origin,
            // expressed in src coordinates.
            var location = element == null
                ? new Point(0, 0)
                : element.TransformToVisual(src).Transform(new Point(-10, -10));

            sender.IsEnabled = false;
            Action onClosed = () =>
            {
                sender.IsEnabled = true;
                // Null-conditional calls make a null element acceptable in this method: the board
                // opens at (0, 0), LoadData receives null and no focus is restored on close.
                element?.Focus();
            };

            Func<SurfaceDesign> initialize = () =>
            {
                var presenter = _container.Resolve<Settei.IKamokuSetteiPresenter>();
                // Tag must be a string or null; any other type makes the cast throw inside the
                // deferred callback.
                presenter.LoadData((string)element?.Tag);

                var view = presenter.View;
                view.Initialize(presenter);

                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }
        #endregion

        #region 基本設定スライドパネルを表示するメソッド

        /// <summary>
        /// 基本設定スライドパネルを表示するメソッド
        /// </summary>
        public void ShowKihonSetteiBoard(FrameworkElement src, FrameworkElement element, FrameworkElement sender)
        {
            var location = element == null
                ? new Point(0, 0)
                : element.TransformToVisual(src).Transform(new Point(-10, -10));

            sender.IsEnabled = false;
            Action onClosed = () =>
            {
                sender.IsEnabled = true;
                element.Focus();
            };


            // An undefined Tag re-enables sender and returns early without opening the board.
            if (!Enum.IsDefined(typeof(Settei.KihonSetteiView.BlockType), element.Tag))
            {
                sender.IsEnabled = true;
                return;
            }

            Func<SurfaceDesign> initialize = () =>
            {
                // Enum.Parse needs Tag as a string naming a BlockType member; the parsed value is
                // handed to the view to target one block of the settings board.
                var openBloxk = (Settei.KihonSetteiView.BlockType)Enum.Parse(typeof(Settei.KihonSetteiView.BlockType), (string)element.Tag);

                var presenter = _container.Resolve<Settei.IKihonSetteiPresenter>();

                // 基本設定の一部ブロックにフォーカスを移す設定を行う
                var view = presenter.View;
                view.Initialize(presenter, openBloxk);

                // BringIntoViewTarget is read from the view after Initialize, so it reflects the
                // block chosen by openBloxk.
                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                    BringIntoViewTarget = view.GetScrollTarget(),
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }

        /// <summary>
        /// 基本設定スライドパネルを表示するメソッド（ビジネスジャーナル用）
        /// </summary>
        public void ShowKihonSetteiBoard_BJob(FrameworkElement src, FrameworkElement elem, FrameworkElement sender)
        {
            // The V2_0 registration is resolved and read as 所得税申告書; a null 科目体系 selects the 事業主
            // block and any other value selects 事業所.
            var shinkokusho = (Data.所得税申告書)_container.Resolve<Data.所得税申告書_V2_0>();
            if (shinkokusho.申告書B.科目体系 == null)
            {
                elem.Tag = "事業主";
            }
            else
            {
                elem.Tag = "事業所";
            }

            // Tag is overwritten before delegating, so the caller's Tag is replaced and both
            // strings must name BlockType members to pass the IsDefined check.
            ShowKihonSetteiBoard(src, elem, sender);
        }

        /// <summary>
        /// 基本設定スライドパネルを表示するメソッド（納税地・送付先）
        /// </summary>
        public void ShowKihonSetteiBoard_BAddress(FrameworkElement src, FrameworkElement element, FrameworkElement sender)
        {
            // Same choice as ShowKihonSetteiBoard_BJob, but driven by whether 納税地.種別 on page 1 of
            // 申告書B is null.
            var b1 = ((Data.所得税申告書)_container.Resolve<Data.所得税申告書_V2_0>()).申告書B.Page1;
            if (b1.納税地.種別 == null)
            {
                element.Tag = "事業主";
            }
            else
            {
                element.Tag = "事業所";
            }
            ShowKihonSetteiBoard(src, element, sender);
        }
        #endregion

        #region 本年分繰越欠損金等入力スライドパネルを表示するメソッド

        /// <summary>
        /// 本年分繰越欠損金等入力スライドパネルを表示するメソッド
        /// </summary>
        public void ShowHonnenKurikoshiSonshitsuSlidingBoard(
            FrameworkElement src,
            FrameworkElement element,
            FrameworkElement sender,
            KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType openBlock)
        {
            Point location = (element == null)
                ? new Point(0, 0)
                : element.TransformToVisual(src).Transform(new Point(-10, -10));

            sender.IsEnabled = false;
            Action onClosed = () =>
            {
                sender.IsEnabled = true;
                element.Focus();
            };

            Func<SurfaceDesign> initialize = () =>
            {
                var presenter = _container.Resolve<KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.IHonnenKurikoshiSonshitsuPresenter>();
                // The presenter's View is cast to the specific view interface, which provides the
                // openBlock-aware Initialize and GetScrollTarget used below.
                var view = presenter.View as KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard.IHonnenKurikoshiSonshitsuView;

                // 本年分繰越スライドパネルのViewに必要な情報を設定
                view.Initialize(presenter, openBlock);

                // スライドパネルの外観の設定
                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                    BringIntoViewTarget = view.GetScrollTarget(),
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }

        #endregion

        #region 月別設定スライドパネルを表示するメソッド

        /// <summary>
        /// 月別設定スライドパネルを表示するメソッド
        /// </summary>
        public void ShowTsukibetsuSetteiSlidingBoard(FrameworkElement src, FrameworkElement element, FrameworkElement sender)
        {
            var location = element == null
                ? new Point(0, 0)
                : element.TransformToVisual(src).Transform(new Point(-10, -10));

            sender.IsEnabled = false;
            Action onClosed = () =>
            {
                sender.IsEnabled = true;
                element.Focus();
            };

            Func<SurfaceDesign> initialize = () =>
            {
                var presenter = _container.Resolve<Settei.ITsukibetsuSetteiPresenter>();
                // Tag is passed as a string to LoadData before view.Initialize, so the data is
                // loaded by the time the view initializes.
                presenter.LoadData((string)element.Tag);

                var view = presenter.View;
                view.Initialize(presenter);

                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }
        #endregion


        #region 確定申告B書面　ジェネリック
        /// <summary>
        /// 確定申告B書面　ジェネリックスライドパネルを表示するメソッド
        /// </summary>
        public void ShowKakuteiBSlidingBoard<T1, T2>(FrameworkElement src,
                                                            Point location,
                                                            object tag,
                                                            Action onClosed)
            where T1 : Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBasePresenter
            where T2 : Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBaseView
        {
            Func<SurfaceDesign> initialize = () =>
            {
                var presenter = _container.Resolve<T1>();

                // A view that is not a T2 throws InvalidCastException here, inside the deferred
                // callback, just before the board would open.
                var view = (T2)presenter.View;
                view.Initialize(presenter);

                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }
        #endregion

        #region 本人・配偶者・扶養親族
        /// <summary>
        /// 所得者の障害者の区分等入力SlidingBoardを表示するメソッド
        /// </summary>
        public void ShowHonninGaitouJikouSlidingBoard(FrameworkElement src,
                                                      Point location,
                                                      KakuteiB.View.SlidingBoard.HonninGaitouJikou.HonninGaitouJikouBlockType openBlock,
                                                      Action onClosed)
        {
            Func<SurfaceDesign> initialize = () =>
            {
                // 本人・配偶者・扶養親族用Presenterをインスタンス生成
                var presenter = _container.Resolve<KakuteiB.View.SlidingBoard.HonninGaitouJikou.IHonninGaitouJikouPresenter>();

                // Presenterが有するViewを取得
                var view = presenter.View as KakuteiB.View.SlidingBoard.HonninGaitouJikou.IHonninGaitouJikouView;

                // 配偶者扶養親族設定フォーカスフラグを設定
                if (openBlock == KakuteiB.View.SlidingBoard.HonninGaitouJikou.HonninGaitouJikouBlockType.HaigushaFuyoushinzoku)
                {
                    // Set before view.Initialize so the view can read it while initializing; other
                    // block types leave the flag at the presenter's default.
                    presenter.SetFocus配偶者扶養親族 = true;
                }
                // Viewに必要な情報を設定
                view.Initialize(presenter);

                // Surfaceの外観の初期化　特に起動する位置を指定する
                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                    BringIntoViewTarget = view.GetScrollTarget(),
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }
        #endregion
        
        #region 汎用ジェネリック
        /// <summary>
        /// スライドパネルを表示するメソッド
        /// </summary>
        public void ShowWIppanSlidingBoard<T1, T2>(FrameworkElement src,
                                                            Point location,
                                                            object tag,
                                                            Action onClosed,
                                                            SBInitializeHandler sbInitialize = null)
            where T1 : Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBasePresenter
            where T2 : Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.IBaseView
        {
            Func<SurfaceDesign> initialize = () =>
            {
                var presenter = _container.Resolve<T1>();

                var view = (T2)presenter.View;

                // 生成したインスタンスの初期化
                if (sbInitialize != null)
                {
                    // Runs before view.Initialize, letting the caller configure the freshly
                    // resolved presenter and view first; a null handler skips this step.
                    sbInitialize(presenter, view);
                }

                // Viewに必要な情報を設定
                view.Initialize(presenter);

                // Surfaceの外観の初期化　特に起動する位置を指定する
                var surface = new SurfaceDesign(view as FrameworkElement)
                {
                    BackwardSource = src,
                    BackwardLocation = location,
                };

                return surface;
            };

            ShowBoard(initialize, onClosed);
        }

        #region ジェネリック用
        /// <summary>
        /// Callback for ShowWIppanSlidingBoard that receives the just-resolved presenter and its
        /// view.
        /// </summary>
        public delegate void SBInitializeHandler(IBasePresenter presenter, IBaseView view);

        #endregion // ジェネリック用
        #endregion

        /// <summary>
        /// スライドパネル表示メソッド
        /// </summary>
        /// <param name="initialize"></param>
        /// <param name="onClosed"></param>
        protected void ShowBoard(Func<SurfaceDesign> initialize, Action onClosed)
        {
            // Background priority defers initialization and SlideIn until the dispatcher has
            // finished higher-priority work such as input and rendering; CurrentDispatcher is the
            // calling thread's dispatcher, so this must be called on the UI thread for the work to
            // run there.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                //初期化処理実行
                var surface = initialize();

                // SlidingBoard表示
                var host = _container.Resolve<IShotokuSlidingBoardHost>("Shell");
                // With no host, the board is not shown and onClosed is not called.
                if (host == null) return;

                // Declared before assignment so the lambda can remove itself; each shown board
                // registers its own handler, which runs onClosed once and then unsubscribes.
                EventHandler closedHandler = null;
                closedHandler = (object sender, EventArgs e) =>
                {
                    host.BoardClosed -= closedHandler;

                    onClosed();
                };
                host.BoardClosed += closedHandler;

                // Surface の表示位置を設定
                surface.LayerMargin = new Thickness(0.0, host.TopMargin, 0.0, 0.0);

                host.SlideIn(surface);
            }));
        }
        #endregion

        #region boardを閉じる処理
        /// <summary>
        /// boardを閉じる処理を行うメソッド
        /// </summary>
        public void CloseBoard()
        {
            // Resolves the same named "Shell" host that ShowBoard slides boards into.
            var host = _container.Resolve<IShotokuSlidingBoardHost>("Shell");
            if (host == null) return;

            // SlidingBoard　Close
            host.SlideOut();
        }
        #endregion
    }
}
