/*
 * Modal warning window that can be closed only through its confirm button. Once the native window
 * exists, the last two entries of its system menu are removed. The Closing handler cancels any
 * close while DialogResult is not true. The confirm button sets DialogResult to true and closes
 * the window. Keyboard focus starts on that button, and the help button opens a help topic and
 * logs the access.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Dialogs.NenchoWarningDialog
{
	/// <summary>
	/// SystemFusenWarningDialog.xaml の相互作用ロジック
	/// </summary>
    [ComVisible(false)]
	public partial class SystemFusenWarningDialog : Window
	{
        // Constants
        const int MF_BYPOSITION = 0x400; // メニューの MenuItem を、アイテムの
        // 先頭からの位置で取得するための定数

        const int MF_DISABLED = 0x0002; // メニューを無効化するための定数

        #region API

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hwnd,
        int revert);

        [DllImport("user32.dll")]
        private static extern int GetMenuItemCount(IntPtr hmenu);

        [DllImport("user32.dll")]
        private static extern int RemoveMenu(IntPtr hmenu, // DeleteMenu
        // では Disable できない。
        int npos,int wflags);

        [DllImport("user32.dll")]
        private static extern int DrawMenuBar(IntPtr hwnd);

        #endregion


		public SystemFusenWarningDialog()
		{
			this.InitializeComponent();
            // SourceInitialized is used because the Win32 handle, and with it the system menu,
            // does not exist earlier. In the constructor, WindowInteropHelper.Handle would still
            // be zero.
            this.SourceInitialized += new EventHandler(this.SystemFusenWarningDialog_SourceInitialized);
		}

        private void show_shinkokusho_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is set first so that Window_Closing sees true and lets the close go
            // ahead.
            this.DialogResult = true;
            this.Close();
        }

		private void show_help_Click(object sender, RoutedEventArgs e)
		{
			HelpManager.Instance.ShowHelp(HelpTopicID.システムふせん警告);
			OperationLogger.WriteHelpLog(OperationLogger.DISPID_システムふせん警告);
		}

        void SystemFusenWarningDialog_SourceInitialized(object sender, EventArgs e)
        {
            // Get this window's handle
            WindowInteropHelper helper = new WindowInteropHelper(this);
            IntPtr hwnd = helper.Handle;

            // Get the HMENU
            IntPtr hmenu = GetSystemMenu(hwnd, 0); // そのウィンドウの Sytem menu
            // ( = メニューハンドル) を取得する。2 番目のパラメタは、メニューを
            // リセットし、初期の状態に戻すかどうか。

            // Get the number of items
            int iNumItems = GetMenuItemCount(hmenu);

            // バー(閉じるの上)および閉じるを削除
            RemoveMenu(hmenu, iNumItems - 1, MF_BYPOSITION | MF_DISABLED);
            // The last item is removed before the second-to-last, so position iNumItems - 2 still
            // points at the intended entry. For example, with 7 items, position 6 is removed and
            // then position 5.
            RemoveMenu(hmenu, iNumItems - 2, MF_BYPOSITION | MF_DISABLED);

            DrawMenuBar(hwnd);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(show_shinkokusho);
        }

        void Window_Closing(object sender, CancelEventArgs e)
        {
            // This covers Alt+F4 and any other close request: unless DialogResult is true, the
            // close is cancelled.
            if (this.DialogResult != true)
            {
                e.Cancel = true;
            }
        }
	}
}
