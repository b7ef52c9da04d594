/*
 * A WPF navigation pane hosted inside a native window: it keeps the host's handle and turns each
 * button or link click into a NaviAction call on that handle. Most handlers send a fixed action
 * string to the host with SendToParent, and two open a web page through ShowURL. The constructor
 * loads the XAML, binds a MNNaviWindowModel built from grade, and focuses Button1. SizeChange fits
 * MNNaviFrame to the size reported for the host, and RedrawNavi asks Windows to repaint the host.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kyuyo.WPF.Controls.Models;

namespace Obtato.Kyuyo.WPF.Controls
{
	/// <summary>
	/// MNNaviWindow.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	public partial class MNNaviWindow : UserControl
	{
		private int _grade;
		/// <summary>
		/// Native handle of the hosting window. Every click handler and the size and redraw calls
		/// act on this handle.
		/// </summary>
		private IntPtr _parent;

		public MNNaviWindow(IntPtr parent, int grade)
		{
			// This has to run before the rest of the constructor, because Button1 and MNNaviFrame
			// exist only after the XAML is loaded.
			InitializeComponent();

			_parent = parent;
			_grade = grade;

			// NaviWindow上でのBindingのためにDataContextが必要
			this.DataContext = new MNNaviWindowModel(_grade);

			// フォーカスを取る
			Button1.Focus();
		}

		/// <summary>
		/// Passing zero for both the rectangle and the region invalidates the whole host window.
		/// The erase flags clear its background at once, so the pane is painted over a clean area.
		/// </summary>
		private void RedrawNavi(Object sender, RoutedEventArgs e)
		{
			// ナビペインを再描画
			Win32Adapter.RedrawWindow(_parent, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_EraseNow);
		}

		/// <summary>
		/// サイズ変更
		/// </summary>
		[EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		public void SizeChange()
		{
			// The X of the returned point is used as the width and the Y as the height.
			Point userControlSize = NaviAction.GetWindowSize(_parent, this);

			MNNaviFrame.Height = userControlSize.Y;
			MNNaviFrame.Width = userControlSize.X;
		}

		#region ハイパーリンク

		private void OpenBrower_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.ShowURL(_parent, "http://www.vendor.example/ist/payroll/mynumber.html");
		}

		#endregion

		private void OpenHelp621_Click(object sender, RoutedEventArgs e)
		{
			// The SendToParent handlers below all follow this shape: only the fixed action string
			// differs, and the host acts on it.
			NaviAction.SendToParent(_parent, "OpenHelp_621");
		}

		private void OpenMNNavi_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_MNNavi");
		}

		private void CloseWindow_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "Close_Close");
		}

		private void OpenSetupMynumberUser_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_SetupMNUser");
		}

		private void OpenUserSetting_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_UserSetting");
		}

		private void OpenMynumberWindow_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_Mynumber");
		}

		private void OpenMynumberWindowNeedRemove_Click(Object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_Mynumber_Retired");
		}

		private void OpenCompanySetting_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_Jigyosyo");
		}


		private void OpenMynumberSalaryPayer_Click(Object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_MynumberSalaryPayer");
		}

		private void OpenMynumberLog_Click(object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_MynumberLog");
		}

		private void OpenHelp620_Click(Object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenHelp_620");
		}

		private void OpenFAQ_Click(Object sender, RoutedEventArgs e)
		{
			NaviAction.ShowURL(_parent, "http://www.vendor.example/ist/payroll/mynumberfaq.html");
		}

		// 新規申告書(H27年分)
		private void OpenShinkokuNyuryoku_Click(Object sender, RoutedEventArgs e)
		{
			NaviAction.SendToParent(_parent, "OpenWindow_ShinkokuNyuryoku");
		}
	}
}
