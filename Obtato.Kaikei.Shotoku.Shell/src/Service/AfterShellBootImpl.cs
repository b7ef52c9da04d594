/*
 * Implements the shell service operations on top of an IShellView, moving each UI-touching call
 * onto the view's WPF dispatcher. ShowOrActivate posts a startup sequence: a setup progress
 * dialog, then the front view and ShowView. Lower-priority follow-ups then hand the window handle
 * back to the calling client and open the dialogs and the guide. CanClose, ForceClose and Reload
 * block on the dispatcher, while IsReloading, SetShellEnabled, SetMyNumberClear and GetWnd call
 * the view directly on the caller's thread. The handle from SetParent is used when the view raises
 * ShowOwner, and the window's Closed event switches State to Exiting for good.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using log4net;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.UIModules.Dialogs;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Main.Service
{
   class AfterShellBootImpl : IShellServiceImpl
   {
      private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

      /// <summary>
      /// Zero until SetParent is called; while it is zero, ShowOwner does nothing.
      /// </summary>
      private IntPtr _hwndParent = IntPtr.Zero;
      private readonly IShellView _shellView;
      /// <summary>
      /// Set once by the window's Closed event and never cleared; State checks it before
      /// visibility.
      /// </summary>
      private bool _exiting;
      private bool _isPreloadCompleted;

      #region コンストラクタ・デストラクタ
      public AfterShellBootImpl(IShellView shellView)
      {
         log.Debug("Start");
         this._shellView = shellView;
         this._shellView.ShowOwner += new EventHandler(ShowOwnerEventHandler);

         this._shellView.Window.Closed += (sender, args) => {
            this._exiting = true;
         };
         log.Debug("End");
      }
      #endregion

      #region シェルビューディスパッチャーハンドリング用関数
      private Dispatcher Dispatcher
      {
         // Requires the shell view object to derive from DispatcherObject; any other IShellView
         // makes this cast throw.
         get { return ((DispatcherObject)this._shellView).Dispatcher; }
      }

      /// <summary>
      /// Once the dispatcher has begun shutting down, the action is dropped silently, so callers
      /// must not rely on it running.
      /// </summary>
      private void BeginInvoke(DispatcherPriority priority, Action action)
      {
         if ( Dispatcher.HasShutdownStarted == false )
            this.Dispatcher.BeginInvoke(priority, action);
      }

      /// <summary>
      /// Synchronous; if shutdown has started the action is skipped and the caller keeps whatever
      /// default it set, so CanClose then returns true.
      /// </summary>
      private void Invoke(DispatcherPriority priority, Action action)
      {
         if (Dispatcher.HasShutdownStarted == false)
            this.Dispatcher.Invoke(priority, action);
      }

      #endregion

      private void ShowOwnerEventHandler(object sender, EventArgs args)
      {
         log.DebugFormat("called : hwndParent={0}", _hwndParent);
         if (_hwndParent != IntPtr.Zero)
         {
            // The wrapper restores a minimized parent before activating it.
            Win32.SetForegroundWindowWrapper(_hwndParent);
         }
      }

      #region IShellServiceImpl Members

      /// <summary>
      /// 親ウィンドウを設定する
      /// </summary>
      /// <param name="hwndParent"></param>
      public void SetParent(IntPtr hwndParent)
      {
         log.DebugFormat("called: hwndParent={0}", hwndParent);
         this._hwndParent = hwndParent;
      }

      public void ShowOrActivate(OperationContext ctx, BOOT_MODULE bootVisual)
      {
         log.DebugFormat("called: bootVisual={0}", bootVisual);

         // The outer step runs at Send priority, and the two nested posts are queued from inside
         // it at lower priorities. They therefore run only after this lambda, including
         // SetFrontView and ShowView, has finished.
         BeginInvoke(DispatcherPriority.Send, () =>
         {
            // WF(Dialogではない)の起動をさせない
            using (var setupProgressDialog = new UIModules.Dialogs.ProgressDialog.SetupProgressDialog())
            {
               // The using block disposes the dialog when the outer lambda ends, which is before
               // the Loaded and ApplicationIdle callbacks run.
               setupProgressDialog.Show();

               BeginInvoke(DispatcherPriority.Loaded, () =>
               {
                  var source = PresentationSource.FromVisual(_shellView.Window) as HwndSource;
                  // Skipped without error when no client context was supplied or the window has no
                  // HwndSource yet.
                  if (ctx != null && source != null)
                  {
                     // サービス側にShellWindowのハンドラを渡す
                     ctx.GetCallbackChannel<IShellServiceCallback>().OnShow(source.Handle);
                  }
               });

               BeginInvoke(DispatcherPriority.ApplicationIdle, () =>
               {
                  // ダイアログウィンドウの起動
                  DialogActivator.Activate(Contract.Properties.Resources.ダイアログ名_不動産一覧登録編集);
                  MessageBoxActivator.Activate();
                  // 初回起動時、ガイドを表示する
                  _shellView.OnNotifyShowGuide();
               });

               // Stays false if SetFrontView throws InvalidShinkokuNendoException, so ShowView is
               // skipped after the message box.
               bool ret = false;

               try
               {
                  log.DebugFormat("calling IShellView.SetFrontView(bootVisual={0})", bootVisual);
                  ret = this._shellView.SetFrontView(bootVisual);
               }
               catch (InvalidShinkokuNendoException e)
               {
                  // The innermost exception's message is shown as an information box owned by the
                  // application's main window.
                  MessageBox.Show(Application.Current.MainWindow, e.GetBaseException().Message,
                                  Shotoku.Properties.Resources.メッセージタイトル, MessageBoxButton.OK, MessageBoxImage.Information);
               }

               // 画面表示
               if (ret)
               {
                  // An InvalidOperationException from ShowView is swallowed; the view stays
                  // unshown and the queued callbacks still run.
                  try
                  {
                     log.DebugFormat("calling IShellView.ShowView()");
                     this._shellView.ShowView();
                  }
                  catch (System.InvalidOperationException)
                  {
                  }
               }
            }
         });
      }

      /// <summary>
      /// Do closing
      /// </summary>
      /// <param name="supressQuery">入力情報のチェック を抑止する場合は true、それ以外は false</param>
      /// <returns>ウィンドウを閉じるかどうかを返す。閉じてよければ true。キャンセルなら false。</returns>
      public bool CanClose(bool supressQuery)
      {
         // Returned unchanged when the dispatcher is shutting down and the lambda never runs.
         bool ret = true;

         Invoke(DispatcherPriority.Send, () =>
         {
            log.DebugFormat("calling IShellView.CanClose(supressQuery={0})", supressQuery);
            ret = this._shellView.CanClose(supressQuery);
         });

         return ret;
      }

      /// <summary> 
      /// 閉じる。
      /// </summary>
      public void ForceClose()
      {
         Invoke(DispatcherPriority.Send, () =>
         {
            log.Debug("calling IShellView.ForceClose()");
            this._shellView.ForceClose();
         });
      }

      /// <summary> 
      /// 起動時の状態を引き継ぐ。
      /// </summary>
      public IShellServiceImpl TakeOver(IShellView shellView)
      {
         return this; // 何も引き継がずにそのまま自分自身を返す。
      }

      public ShellState State
      {
         get
         {
            // Exiting wins even if the window is still visible; otherwise visibility alone picks
            // Show or Hide.
            if (this._exiting)
               return ShellState.Exiting;
            else if (this._shellView.Window.IsVisible)
               return ShellState.Show;
            else
               return ShellState.Hide;
         }
      }

      public void Reload()
      {
         Invoke(DispatcherPriority.Send, () =>
         {
            log.Debug("calling IShellView.Reload()");
            try
            {
               // The wait cursor is cleared in finally, so an exception from Reload still restores
               // the normal cursor.
               Mouse.OverrideCursor = Cursors.Wait;
               this._shellView.Reload();
            }
            finally
            {
               Mouse.OverrideCursor = null;
            }
         });
      }

      public bool IsReloading()
      {
         // Read on the calling thread, not through the dispatcher.
         return this._shellView.IsReloading;
      }

      public bool IsPreLoadCompleted()
      {
         return this._isPreloadCompleted;
      }
      public void SetPreLoadCompleted()
      {
         // One-way flag; nothing here resets it to false.
         this._isPreloadCompleted = true;
      }

      public void SetShellEnabled(bool isEnabled)
      {
         this._shellView.SetShellEnabled(isEnabled);
      }

      public void SetMyNumberClear()
      {
         this._shellView.SetMyNumberClear();
      }

      public IntPtr GetWnd()
      {
         // The cast result is used without a null check, so the window must already be backed by
         // an HwndSource.
         var source = PresentationSource.FromVisual(_shellView.Window) as HwndSource;
         return source.Handle;
      }

      #endregion
   }
}
