/*
 * Builds the tray icon and its two-item menu and sends their clicks to the Host's window manager.
 * Show and double-click open the main window once the host and window manager exist. Exit shows
 * the main window if it is hidden, refuses while owned windows are open, and then asks for
 * confirmation before logging out and shutting the application down. ExitMenu_Click and
 * ValidateShutdown share two flags that record an open dialog, so a repeat Exit click brings that
 * dialog to the front instead of opening a second one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using Obtato.MessageCenter.Client.Properties;
using Obtato.MessageCenter.Client.SeldeNo;
using Obtato.IxroTo.Win32;
using Obtato.YmUtil.Toolkit;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// Tray icon and its menu. Only the Host constructor is public, and it creates the
    /// TaskIconManager that wraps notifyIcon.
    /// </summary>
    internal class TaskComponent : Component
    {
        private Host host;

        /// <summary>
        /// These stay true only while a blocking message box is open. A modal box still pumps
        /// messages, so a tray click can run ExitMenu_Click again during that time.
        /// </summary>
        private bool IsShowingExitConfirm = false;
        private bool IsShowingExitError = false;

        private IContainer components;

        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem showInfoWindowMenu;
        private ToolStripMenuItem exitMenu;
        private ToolStripSeparator separator1;

        private TaskComponent()
            : base()
        {
            // InitializeControls must run after InitializeComponent, because it attaches handlers
            // to the menu items and icon that InitializeComponent creates. In the other order
            // those fields would still be null.
            this.InitializeComponent();
            this.InitializeControls();
        }

        private TaskComponent( IContainer container )
        {
            // Adding to the container ties this component's disposal to the container's.
            container.Add( this );

            this.InitializeComponent();
            this.InitializeControls();
        }

        public TaskComponent( Host host )
            : this()
        {
            this.host = host;
            // Icon stays null until this line. Host.Start reads TaskComponent.Icon right after
            // this constructor returns.
            Icon = new TaskIconManager( this.host, this.notifyIcon );
        }

        public TaskIconManager Icon { get; private set; }

        private void InitializeControls()
        {
            this.showInfoWindowMenu.Click += new EventHandler( this.ShowInfoWindowMenu_Click );
            this.notifyIcon.DoubleClick += new EventHandler( this.NotifyIcon_DoubleClick );
            this.exitMenu.Click += new EventHandler( this.ExitMenu_Click );
        }

        private void ShowInfoWindowMenu_Click( object sender, EventArgs e )
        {
            // The icon becomes visible in InitializeComponent, before Host.Start creates
            // WindowManager. Host.Dispose also clears WindowManager to null, so a click can arrive
            // while it is null on either side.
            if ( this.host == null )
                return;

            if ( this.host.WindowManager == null )
                return;

            this.host.WindowManager.ShowWindow();
        }

        private void NotifyIcon_DoubleClick( object sender, EventArgs e )
        {
            if ( this.host == null )
                return;

            if ( this.host.WindowManager == null )
                return;

            this.host.WindowManager.ShowWindow();
        }

        /// <summary>
        /// While the exit confirmation or exit error box is open, a second Exit click does not open
        /// another dialog. Instead it brings the owned popup back in front, since the tray menu can
        /// end up covering it.
        /// </summary>
        private void ExitMenu_Click( object sender, EventArgs e )
        {
            // 終了メニューをクリックして
            // 終了ダイアログが表示されているあいだ
            // trayのアイコンの辺りにある隠れアイコン的わやなことを呼び出すと
            // アイコンメニューが開いて終了ダイアログが隠れてしまう。

            // また、終了メッセージボックスが伴う終了エラーメッセージボックスが出ているときも。

            // 終了確認メッセージボックスを表示していないことと終了エラーを表示していないことから、
            // trayメニューが閉じられているとみなし、
            // 終了ダイアログをアクティブ化することで回避できるものと判断。

            // メインウィンドウが表示されていない場合は表示しておく
            if ( this.host != null && this.host.WindowManager != null
                && !System.Windows.Application.Current.MainWindow.IsVisible )
            {
                // The main window is shown first because it is the owner of the confirmation box
                // below, and GetWindow needs its handle.
                this.host.WindowManager.ShowWindow();
            }

            var handle = new WindowInteropHelper( System.Windows.Application.Current.MainWindow ).Handle;
            // GW_ENABLEDPOPUP returns the enabled popup owned by the main window, which is the
            // open message box.
            if ( this.IsShowingExitConfirm || this.IsShowingExitError )
            {
                var lastActiveWindow = WindowManagementNativeMathods.GetWindow( handle, GetWindowCmd.GW_ENABLEDPOPUP );
                WindowManagementNativeMathods.SetActiveWindow( lastActiveWindow );
                return;
            }

            if ( !ValidateShutdown() )
                return;

            // メインウィンドウは表示中で、確認メッセージボックスおよびエラーメッセージボックスも表示していない時に、
            // 終了確認ダイアログを表示する。
            this.IsShowingExitConfirm = true;

            // MessageBoxResult.No is the default button, so pressing Enter cancels the exit.
            if ( MessageBoxResult.Yes == System.Windows.MessageBox.Show(
                System.Windows.Application.Current.MainWindow,
                Properties.Resources.M001,
                Properties.Resources.AppCaption,
                MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation,
                MessageBoxResult.No
            ) )
            {
                // Owned windows are closed and logout runs before Shutdown, so the application
                // exit then disposes the Host.
                WindowControl.CloseOwnedWindow();
                new Obtato.CommonApp.CCProxy.Communication.DTYD.ObtatoDriveLogout().Execute();
                System.Windows.Application.Current.Shutdown();
            }

            // This runs for both answers, including after Shutdown has been requested.
            this.IsShowingExitConfirm = false;
        }

        /// <summary>
        /// Exit is refused while any owned window is open. The warning is shown as app-modal over
        /// the first owned window, and the error flag covers the whole time the box is open.
        /// </summary>
        private bool ValidateShutdown()
        {
            var ownedWindows = WindowControl.GetOwnedWindows();
            if ( ownedWindows.Any() )
            {
                this.IsShowingExitError = true;
                WindowManagementNativeMathods.MessageBox(
                    ownedWindows.First(),
                    Properties.Resources.M016,
                    Properties.Resources.AppCaption,
                    WindowManagementNativeMathods.MessageBoxButtons.OK,
                    WindowManagementNativeMathods.MessageBoxIcon.Warning,
                    WindowManagementNativeMathods.MessageBoxDefaultButton.Button1,
                    WindowManagementNativeMathods.MessageBoxOptions.AppModal
                );
                this.IsShowingExitError = false;
                return false;
            }

            return true;
        }

        protected override void Dispose( bool disposing )
        {
            // notifyIcon and contextMenu were both created with components as their container, so
            // disposing it disposes both of them. Host calls UnsetIcon on the icon manager before
            // it calls Dispose.
            if ( disposing && (components != null) )
                components.Dispose();

            base.Dispose( disposing );
        }

        /// <summary>
        /// The menu items only get their Click handlers later, in InitializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon( this.components );
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.showInfoWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            //
            // notifyIcon
            //
            this.notifyIcon.ContextMenuStrip = this.contextMenu;
            this.notifyIcon.Visible = true;
            //
            // contextMenu
            //
            this.contextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.showInfoWindowMenu,
                this.separator1,
                this.exitMenu
            } );
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size( 209, 54 );
            //
            // showInfoWindowMenu
            //
            this.showInfoWindowMenu.Font = new System.Drawing.Font( "メイリオ", 9F, System.Drawing.FontStyle.Bold );
            this.showInfoWindowMenu.Name = "showInfoWindowMenu";
            this.showInfoWindowMenu.Size = new System.Drawing.Size( 208, 22 );
            this.showInfoWindowMenu.Text = "画面を表示する(&W)";
            //
            // separator1
            //
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size( 205, 6 );
            //
            // exitMenu
            //
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size( 208, 22 );
            this.exitMenu.Text = "solraria マイポータルを終了する";
            this.contextMenu.ResumeLayout( false );
        }
    }
}
