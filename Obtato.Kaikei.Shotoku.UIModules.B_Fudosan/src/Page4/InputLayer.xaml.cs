/*
 * Input layer of page 4. It focuses the `first` control when loaded and whenever it becomes
 * visible. A click, or Space, on a control asks the presenter to open either the basic-settings
 * board or the account-settings board, anchored on the parent page's Paper. Enter moves focus
 * forward and Shift+Enter moves it back. BindData must be called before any handler runs, since
 * each one uses the presenter, and Page must be a B_FudosanPage4 for the Paper cast.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class InputLayer : UserControl
	{
		/// <summary>
		/// プレゼンター
		/// </summary>
		B_FudosanPage4Presenter _presenter;

		/// <summary>
		/// 親ページ
		/// </summary>
		public IB_FudosanPage4 Page { get; set; }

		/// <summary>
		/// 入力層の読み込みファイル
		/// </summary>
		public InputLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 表示された際にFocusを当てる
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// Only the change to visible triggers focus; becoming hidden does nothing.
			if (e.Property == IsVisibleProperty &&
				(bool)e.NewValue)
			{
				first.Focus();
			}
		}

		/// <summary>
		/// 読み込み時に一つ目のコントロールにFocusを当てる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded covers the first display, because the visibility change may occur before the
			// control is ready.
			first.Focus();
		}

		/// <summary>
		/// バインドデータを設定する
		/// </summary>
		/// <param name="presenter">プレゼンター</param>
		public void BindData(B_FudosanPage4Presenter presenter)
		{
			// Kept for the click and key handlers; the layer's bindings use the presenter's
			// BindData.
			_presenter = presenter;
			DataContext = _presenter.BindData;
		}

		/// <summary>
		/// 個別クリックで各種基本設定画面の呼び出し
		/// </summary>
		/// <param name="sender">各テキストボックス</param>
		/// <param name="e">マウスイベント</param>
		private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
		{
			// e.Source is the control actually clicked, not the Canvas; the `as` cast yields null
			// for a non-FrameworkElement, and that null is passed on.
			FrameworkElement clickItem = e.Source as FrameworkElement; // クリックされたコントロール
			_presenter.ShowKihonSetteiBoard((FrameworkElement)((B_FudosanPage4)Page).Paper, clickItem, this);
		}

		private void Canvas_MouseLeftButtonDown_OpenKessanshoKoumokuDialog(object sender, MouseButtonEventArgs e)
		{
			FrameworkElement clickItem = e.Source as FrameworkElement; // クリックされたコントロール
			// Same as the handler above, but opens the account-settings board.
			_presenter.ShowKamokuSetteiBoard((FrameworkElement)((B_FudosanPage4)Page).Paper, clickItem, this);
		}

		/// <summary>
		/// プレビューのキーダウン後各種スペースキーでの数額設定ダイアログの呼び出し
		/// Enterキーではフォーカスを移動する
		/// </summary>
		/// <param name="sender">各テキストボックス</param>
		/// <param name="e">キーダウンイベント</param>
		private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
		{
			if (ImeHelper.IsSpaceKey(e))
			{
				FrameworkElement clickItem = e.Source as FrameworkElement; // クリックされたコントロール
				_presenter.ShowKihonSetteiBoard((FrameworkElement)((B_FudosanPage4)Page).Paper, clickItem, this);
				// Marking the event handled keeps the Space from reaching the focused text box.
				e.Handled = true;
			}
			// A separate check, not else: Enter (Shift+Enter goes to the previous control) moves
			// focus and is swallowed; other keys pass through.
			if (e.Key == Key.Enter)
			{
				FrameworkElement source = e.Source as FrameworkElement; // キー入力されたコントロール
				if (source != null)
				{
					FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
					source.MoveFocus(new TraversalRequest(direction));
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Same key handling as above, but Space opens the account-settings board.
		/// </summary>
		private void Canvas_PreviewKeyDown_OpenKessanshoKoumokuDialog(object sender, KeyEventArgs e)
		{
			if (ImeHelper.IsSpaceKey(e))
			{
				FrameworkElement clickItem = e.Source as FrameworkElement; // クリックされたコントロール
				_presenter.ShowKamokuSetteiBoard((FrameworkElement)((B_FudosanPage4)Page).Paper, clickItem, this);
				e.Handled = true;
			}
			if (e.Key == Key.Enter)
			{
				FrameworkElement source = e.Source as FrameworkElement; // キー入力されたコントロール
				if (source != null)
				{
					FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
					source.MoveFocus(new TraversalRequest(direction));
					e.Handled = true;
				}
			}
		}
	}
}
