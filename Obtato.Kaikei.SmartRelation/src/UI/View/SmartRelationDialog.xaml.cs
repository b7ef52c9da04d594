using System;
using System.Windows;
using System.Windows.Interop;

using Obtato.Kaikei.SmartRelation.UI.Utility;

namespace Obtato.Kaikei.SmartRelation.UI
{
	/// <summary>
	/// 連携の各画面（バックアップ設定・処理中・完了・エラー）を出すダイアログ。
	/// 中身は DataContext のビューモデルの型で決まる。
	/// </summary>
	public partial class SmartRelationDialog : Window
	{
		public SmartRelationDialog(IntPtr parent)
		{
			InitializeComponent();
			Title = MessageBoxManager.Caption;
			new WindowInteropHelper(this).Owner = parent;
		}

		private void OnOk(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void OnCancel(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
