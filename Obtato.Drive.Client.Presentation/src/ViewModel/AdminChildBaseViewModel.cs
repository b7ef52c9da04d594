/*
 * Base view model for pages hosted in the admin screen. It lets a page ask its host to close it,
 * and it holds a mouse cursor waiter that is released once the page's cells have been drawn.
 * SetCursorWaiter installs the waiter and queues a Render-priority fallback release.
 * NotifyCellsRendered releases it sooner. Both paths end in DisposeCursorWaiter, and the shared
 * IsCellsRendered flag and CursorWaiter field keep a second release from doing anything.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements.Interfaces;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class AdminChildBaseViewModel : ViewModelBase, INotifyCellsRendered
    {
        /// <summary>
        /// Null before any waiter is set and after the current one is disposed.
        /// </summary>
        private MouseCursorWaiter CursorWaiter;

        /// <summary>
        /// セル描画完了フラグ.
        /// </summary>
        public bool IsCellsRendered { get; private set; }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public AdminChildBaseViewModel()
        {
        }

        /// <summary>
        /// 初期化処理.
        /// </summary>
        protected override void Initialize()
        {
        }

        /// <summary>
        /// 閉じるアクションのデリゲート.
        /// </summary>
        public event Action CloseParent;

        /// <summary>
        /// 自分が属するフォームを閉じる.
        /// </summary>
        public void Close()
        {
            this.CloseParent?.Invoke();
        }

        /// <summary>
        /// A different waiter replaces the old one, which is disposed first. Passing the same
        /// instance keeps it, resets the rendered flag and queues another fallback.
        /// </summary>
        public void SetCursorWaiter(MouseCursorWaiter waiter)
        {
            if (this.CursorWaiter != null && this.CursorWaiter != waiter)
            {
                this.CursorWaiter.Dispose();
            }

            this.IsCellsRendered = false;
            this.CursorWaiter = waiter;

            // 保険：画面生成後にセル描画通知が来ない場合でも Waiter を解除する。
            // - Loaded の次の描画完了(Render)を待ち、ユーザーが UI を操作できる状態になってから解除する。
            var waiterRef = waiter;
            // Without an application dispatcher, the waiter is released at once.
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                dispatcher.BeginInvoke(new Action(() =>
                {
                    // The fallback acts only if this waiter is still current and nothing has
                    // reported rendering yet. A later SetCursorWaiter call makes waiterRef stale,
                    // so the queued action then does nothing.
                    if (this.CursorWaiter == waiterRef && !this.IsCellsRendered)
                    {
                        this.IsCellsRendered = true;
                        this.DisposeCursorWaiter();
                    }
                }), DispatcherPriority.Render);
            }
            else
            {
                this.IsCellsRendered = true;
                this.DisposeCursorWaiter();
            }
        }

        /// <summary>
        /// Repeated notifications, or a notification with no waiter held, return here. The flag is
        /// set at once, and the dispose is deferred to Render priority.
        /// </summary>
        public void NotifyCellsRendered()
        {
            if (this.IsCellsRendered || this.CursorWaiter == null)
            {
                return;
            }

            this.IsCellsRendered = true;

            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                dispatcher.BeginInvoke(new Action(() => this.DisposeCursorWaiter()), DispatcherPriority.Render);
                return;
            }

            this.DisposeCursorWaiter();
        }

        private void DisposeCursorWaiter()
        {
            if (this.CursorWaiter == null)
            {
                return;
            }

            this.CursorWaiter.Dispose();
            // Clearing the field makes later calls return early.
            this.CursorWaiter = null;
        }
    }
}
