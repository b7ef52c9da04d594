/*
 * Code-behind for the input layer of page 4. BindData points DataContext at the presenter's data,
 * and keyboard focus moves to the element named first when the layer loads and again each time it
 * becomes visible. The circle markers for two groups share one pattern. A click or Space passes
 * the source element's Name to a toggle method, which maps it to an enum value and flips the
 * matching field on the bound data. Enter moves focus forward, and Shift+Enter moves it back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4
{
	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書 入力レイヤ
	/// </summary>
	public partial class InputLayer : UserControl
	{

		#region メンバ変数
		private TochiTatePage4PagePresenter _presenter;
		#endregion

		#region プロパティ
		/// <summary>ClassのInterface(CSからのコードビハインドで使用する)</summary>
		public ITochiTatePage4View Page { get; set; }
		#endregion

		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public InputLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// データバインド処理
		/// </summary>
		/// <param name="presenter"> Presenter</param>
		public void BindData(TochiTatePage4PagePresenter presenter)
		{
			_presenter = presenter;
			// The toggle methods cast DataContext back to 申告所BTochiTate, so it must be either that
			// type or null.
			DataContext = _presenter.BindData;
		}
		#endregion

		#region プロパティ変更時処理
		/// <summary>
		/// プロパティ変更時処理
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			// This fires on every change to IsVisible, so focus returns to the first field each
			// time the layer is shown again.
			if (e.Property == IsVisibleProperty && Convert.ToBoolean(e.NewValue))
			{
				Keyboard.Focus(first);
			}
		}
		#endregion

		#region ○×ボタン制御処理

		#region 申告書情報　特例適用条文
		#region コントロールイベント
		/// <summary>
		/// The clicked TextBlock takes focus so that keyboard input carries on from the marker.
		/// e.Source supplies the control name that selects the value.
		/// </summary>
		private void ToggleCircle_MouseLeftButtonDown_Shoseki(object sender, MouseButtonEventArgs e)
		{
			// フォーカスをTODに移動
			var t = sender as TextBlock;
			if (sender == null)
				return;

			t.Focus();

			var fe = e.Source as FrameworkElement;
			if (fe == null)
				return;

			ToggleCircle_Shoseki(fe.Name);
			// Marking the event handled stops the click from bubbling further up the tree.
			e.Handled = true;
		}

		private void ToggleCircle_KeyDown_Shoseki(object sender, KeyEventArgs e)
		{
			// Space toggles the marker just as a click does, so keyboard users can select and
			// clear it.
			if (ImeHelper.IsSpaceKey(e))
			{
				var fe = e.Source as FrameworkElement;
				ToggleCircle_Shoseki(fe.Name);
				e.Handled = true;
			}
			// In WPF, Key.Enter and Key.Return share one value, so either test matches the same
			// key.
			if (e.Key == Key.Enter || e.Key == Key.Return)
			{
				var fe = e.Source as FrameworkElement;
				if (fe != null)
				{
					// Holding Shift reverses the traversal, so Shift+Enter moves to the previous
					// field.
					var direction = (Keyboard.Modifiers & ModifierKeys.Shift) != 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
					fe.MoveFocus(new TraversalRequest(direction));
					e.Handled = true;
				}
			}
		}
		#endregion

		#region 処理
		/// <summary>
		/// 特例適用条文処理
		/// </summary>
		private void ToggleCircle_Shoseki(string controlName)
		{
			if (DataContext == null)
				return;

			// 指定なし doubles as the "unknown control" marker; any name outside the three cases returns
			// before the data is touched.
			var newValue = 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.指定なし;
			switch (controlName)
			{
				case "譲渡所得金額の計算_1_特例適用条文_所法":
					newValue = 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.所法;
					break;
				case "譲渡所得金額の計算_1_特例適用条文_措法":
					newValue = 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.措法;
					break;
				case "譲渡所得金額の計算_1_特例適用条文_震法":
					newValue = 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.震法;
					break;

				default:
					return;
			}

			// Example: with the field at 所法, clicking 措法 sets 措法. Clicking 措法 a second time falls
			// through and clears the field to 指定なし.
			var bind = (申告所BTochiTate)DataContext;
			// The three markers are mutually exclusive: picking another one replaces the value,
			// picking the current one clears it to 指定なし.
			if (newValue != 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.指定なし)
			{
				if (bind.TochiTatePage4.譲渡所得金額の計算1特例適用条文_所措法区分 != newValue)
				{
					bind.TochiTatePage4.譲渡所得金額の計算1特例適用条文_所措法区分 = newValue;
					return;
				}
				bind.TochiTatePage4.譲渡所得金額の計算1特例適用条文_所措法区分 = 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.指定なし;
			}
		}
		#endregion
		#endregion
		#region 申告書情報　区分
		#region コントロールイベント
		private void ToggleCircle_MouseLeftButtonDown_Kubun(object sender, MouseButtonEventArgs e)
		{
			// フォーカスをTODに移動
			var t = sender as TextBlock;
			if (sender == null)
				return;

			t.Focus();

			var fe = e.Source as FrameworkElement;
			if (fe == null)
				return;

			ToggleCircle_Kubun(fe.Name);
			e.Handled = true;
		}

		private void ToggleCircle_KeyDown_Kubun(object sender, KeyEventArgs e)
		{
			if (ImeHelper.IsSpaceKey(e))
			{
				var fe = e.Source as FrameworkElement;
				ToggleCircle_Kubun(fe.Name);
				e.Handled = true;
			}
			if (e.Key == Key.Enter || e.Key == Key.Return)
			{
				var fe = e.Source as FrameworkElement;
				if (fe != null)
				{
					var direction = (Keyboard.Modifiers & ModifierKeys.Shift) != 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
					fe.MoveFocus(new TraversalRequest(direction));
					e.Handled = true;
				}
			}
		}
		#endregion

		#region 処理
		/// <summary>
		/// 区分処理
		/// </summary>
		private void ToggleCircle_Kubun(string controlName)
		{
			if (DataContext == null)
				return;


			// Only one of the two values leaves 指定なし per call, so each click changes at most one
			// row.
			var new1Value = 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.指定なし;
			var new2Value = 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.指定なし;
			// Names for row 1 and row 2 set different variables, so the two rows' long/short-term
			// choices are stored independently.
			switch (controlName)
			{
				case "譲渡所得金額の計算_1_区分_短期":
					new1Value = 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.短期;
					break;
				case "譲渡所得金額の計算_1_区分_長期":
					new1Value = 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.長期;
					break;
				case "譲渡所得金額の計算_2_区分_短期":
					new2Value = 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.短期;
					break;
				case "譲渡所得金額の計算_2_区分_長期":
					new2Value = 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.長期;
					break;

				default:
					return;
			}

			var bind = (申告所BTochiTate)DataContext;
			// Row 1 follows the same toggle rule. For example, clicking 短期 while 短期 is already set
			// clears it, and clicking 長期 replaces it.
			if (new1Value != 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.指定なし)
			{
				if (bind.TochiTatePage4.譲渡所得金額の計算1長短期区分 != new1Value)
				{
					bind.TochiTatePage4.譲渡所得金額の計算1長短期区分 = new1Value;
				}
				else
				{
					bind.TochiTatePage4.譲渡所得金額の計算1長短期区分 = 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.指定なし;
				}
			}
			// Row 2 toggles in the same way. It is reached only when the clicked name belonged to
			// row 2.
			if (new2Value != 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.指定なし)
			{
				if (bind.TochiTatePage4.譲渡所得金額の計算2長短期区分 != new2Value)
				{
					bind.TochiTatePage4.譲渡所得金額の計算2長短期区分 = new2Value;
					return;
				}
				bind.TochiTatePage4.譲渡所得金額の計算2長短期区分 = 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.指定なし;
			}

		}
		#endregion
		#endregion
		#endregion

		#region コントロール制御
		/// <summary>
		/// Initial focus is set on Loaded. OnPropertyChanged does the same again for later
		/// visibility changes.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			first.Focus();
		}
		#endregion
    }
}
