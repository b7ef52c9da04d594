/*
 * Progress-bar dialog window that implements IWindow by forwarding each interface member to the
 * matching Window member. When loaded, it brings itself to the front once without staying on top.
 * When closed, an owned dialog hands the foreground back to its owner. Errors that can occur while
 * raising the owner are logged at debug level and otherwise ignored, so closing never ends the
 * application.
 */
using System;
using System.Windows;
using log4net;
using System.Windows.Threading;


namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog
{
    /// <summary>
    /// プログレスバーのダイアログ
    /// </summary>
    internal partial class ProgressDialogImpl : Window, IWindow
    {
        private static readonly ILog log = Obtato.Kyuyo.Common.Logger.GetLogger();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressDialogImpl()
        {
            InitializeComponent();
        }

        protected override void OnInitialized( System.EventArgs e )
        {
            base.OnInitialized( e );
        }

        /// <summary>
        /// Windowを閉じた時の挙動<br/>
        /// これがないと新規Windowの場合にMouseButtonのdownしか通知されず、upが通知されない場合がある
        /// (ユーザが勝手に開いたWindowを閉じて別のWindowを開こうとすると、
        /// ユーザはdown,up両方行うのでこの考慮が必要。)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed( EventArgs e )
        {
            // Only an owned dialog raises another window; an unowned one just closes.
            if ( Owner != null )
            {
                // The dialog drops its own Topmost first, then the owner's Topmost is set on and
                // straight off, which raises the owner above other windows without leaving it
                // pinned on top.
                this.Topmost = false;
                try
                {
                    Owner.Topmost = true;
                    Owner.Topmost = false;
                }
                catch ( InvalidOperationException ex )
                {
                    // 閉じたタイミングによってはInvalid操作例外が発生します
                    // アプリケーションを異常終了させないように該当例外のdebugログを出力し、処理を続行します。
                    log.Debug( ex.Message );
                }
            }
            base.OnClosed( e );
        }


        #region IWindow メンバ

        /// <summary>
        /// The explicit IWindow members let callers drive the dialog through the interface while
        /// each call still goes to the Window's own member.
        /// </summary>
        bool IWindow.Activate()
        {
            return this.Activate();
        }

        void IWindow.Close()
        {
            this.Close();
        }

        void IWindow.Show()
        {
            this.Show();
        }

        Dispatcher IWindow.Dispatcher
        {
            get { return this.Dispatcher; }
        }

        bool IWindow.Topmost
        {
            get
            {
                return this.Topmost;
            }
            set
            {
                this.Topmost = value;
            }
        }

        Visibility IWindow.Visibility
        {
            get
            {
                return this.Visibility;
            }
            set
            {
                this.Visibility = value;
            }
        }

        WindowStartupLocation IWindow.WindowStartupLocation
        {
            get
            {
                return this.WindowStartupLocation;
            }
            set
            {
                this.WindowStartupLocation = value;
            }
        }
        #endregion

        private void Window_Closed( object sender, System.EventArgs e )
        {
        }

        private void Window_Loaded( object sender, RoutedEventArgs e )
        {
            // Turning Topmost on and straight off brings the dialog to the front once when it
            // loads, without keeping it above other windows afterwards.
            this.Topmost = true;
            this.Topmost = false;
        }
    }
}
