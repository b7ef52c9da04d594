/*
 * Code-behind for a WPF input layer where clickable rectangles act as circle marks that toggle
 * enum values on five rows of the bound tax-form data. A mouse press focuses the rectangle and
 * passes the event source's Name to a toggle method, and Space does the same from the keyboard
 * while Return moves focus. Each toggle method turns that name into a row index from 0 to 4 and a
 * target value, compares it with the row's current value, and either writes the new value or
 * clears it on a second press. All four toggles read the form by casting DataContext to 申告書B_V2_0,
 * so BindData has to run with an object of that type before any mark is used.
 */
#region using ディレクティブ
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Linq;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
	/// <summary>
	/// InputLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class InputLayer
	{
		private JotoPage2PagePresenter _presenter;

		/// <summary>
		/// 同一ビュー内の他コントロールとやり取りするプロパティ
		/// </summary>
		public IJotoPage2View Page { get; set; }

		public InputLayer() { InitializeComponent(); }

		/// <summary>
		/// Stores the presenter and makes its BindData object the DataContext; the toggles cast
		/// that object to 申告書B_V2_0, so any other type makes the cast throw on the first click or
		/// Space press.
		/// </summary>
		public void BindData(JotoPage2PagePresenter presenter)
		{
			_presenter = presenter;
			DataContext = _presenter.BindData;
		}

		/// <summary>
		/// Mouse handler for the account-type marks: focuses the clicked rectangle so it takes
		/// keyboard input, then resolves the mark from the Name of the element that raised the
		/// event.
		/// </summary>
		private void ToggleCircle_MouseLeftButtonDown_KouzaKubun(object sender, MouseButtonEventArgs e)
		{
			var o = sender as Rectangle;
			if (sender == null) return;
			o.Focus();

			var c = e.Source as FrameworkElement;
			if (c == null) return;
			this.ToggleCircle_KouzaKubun(c.Name);
			// Marking the event handled stops the button press from bubbling further up the
			// element tree.
			e.Handled = true;
		}

		/// <summary>
		/// Space toggles the focused mark exactly like a click; Return walks focus through the
		/// marks so the form can be filled without the mouse.
		/// </summary>
		private void ToggleCircle_KeyDown_KouzaKubun(object sender, KeyEventArgs e)
		{
			if (e.IsSpaceKey())
			{
				var o = e.Source as FrameworkElement;
				this.ToggleCircle_KouzaKubun(o.Name);
				e.Handled = true;
			}

			if (e.Key == Key.Return || e.Key == Key.Return)
			{
				var o = e.Source as FrameworkElement;
				if (o == null) return;
				// The Shift test masks the modifier flags, so Shift+Control also counts as Shift
				// and moves focus backward.
				var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
				o.MoveFocus(new TraversalRequest(direction));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Maps a control name to a row and account type; for example 口座区分3_簡易 gives row 2 and
		/// 簡易口座, while 口座区分3_源泉 gives row 2 with the default 源泉口座 set below.
		/// </summary>
		private void ToggleCircle_KouzaKubun(string controlName)
		{
			if (DataContext == null) return;
			var row = 0;
			// Default value used by the five _源泉 cases, which only set the row.
			申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分 kubun = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.源泉口座;
			switch (controlName)
			{
			case "口座区分1_源泉":
				row = 0;
				break;
			case "口座区分2_源泉":
				row = 1;
				break;
			case "口座区分3_源泉":
				row = 2;
				break;
			case "口座区分4_源泉":
				row = 3;
				break;
			case "口座区分5_源泉":
				row = 4;
				break;
			case "口座区分1_簡易":
				row = 0;
				kubun = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.簡易口座;
				break;
			case "口座区分2_簡易":
				row = 1;
				kubun = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.簡易口座;
				break;
			case "口座区分3_簡易":
				row = 2;
				kubun = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.簡易口座;
				break;
			case "口座区分4_簡易":
				row = 3;
				kubun = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.簡易口座;
				break;
			case "口座区分5_簡易":
				row = 4;
				kubun = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.簡易口座;
				break;
			// A name outside the ten cases leaves the data untouched.
			default:
				return;
			}
			// Only rows 0 to 4 are reached here, so the row list is indexed within its first five
			// entries.
			var o = (申告書B_V2_0)DataContext;
			// This is a two-state toggle per row. Pressing the other mark switches to it, and
			// pressing the marked one again sets 指定なし.
			if (o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].口座等の区分 != kubun)
			{
				o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].口座等の区分 = kubun;
				return;
			}
			o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].口座等の区分 = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.指定なし;
		}

		/// <summary>
		/// Mouse handler for the trading-partner marks, following the same focus-then-toggle steps
		/// as the account-type handler.
		/// </summary>
		private void ToggleCircle_MouseLeftButtonDown_TorihikiKubun(object sender, MouseButtonEventArgs e)
		{
			var o = sender as Rectangle;
			if (sender == null) return;
			o.Focus();

			var c = e.Source as FrameworkElement;
			if (c == null) return;
			this.ToggleCircle_TorihikiKubun(c.Name);
			e.Handled = true;
		}

		private void ToggleCircle_KeyDown_TorihikiKubun(object sender, KeyEventArgs e)
		{
			if (e.IsSpaceKey())
			{
				var o = e.Source as FrameworkElement;
				this.ToggleCircle_TorihikiKubun(o.Name);
				e.Handled = true;
			}

			if (e.Key == Key.Return || e.Key == Key.Return)
			{
				var o = e.Source as FrameworkElement;
				if (o == null) return;
				var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
				o.MoveFocus(new TraversalRequest(direction));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Toggles the trading-partner kind using a lookup table of name, row and value instead of
		/// a switch; 取引区分2_銀行, for example, yields row 1 and 銀行.
		/// </summary>
		private void ToggleCircle_TorihikiKubun(string controlName)
		{
			if (DataContext == null) return;
			var items = new[] {
				new{key="取引区分1_証券会社",row=0,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.証券会社},
				new{key="取引区分2_証券会社",row=1,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.証券会社},
				new{key="取引区分3_証券会社",row=2,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.証券会社},
				new{key="取引区分4_証券会社",row=3,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.証券会社},
				new{key="取引区分5_証券会社",row=4,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.証券会社},
				new{key="取引区分1_銀行",row=0,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.銀行},
				new{key="取引区分2_銀行",row=1,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.銀行},
				new{key="取引区分3_銀行",row=2,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.銀行},
				new{key="取引区分4_銀行",row=3,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.銀行},
				new{key="取引区分5_銀行",row=4,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.銀行}
			};
			// Unknown names return here, so the First calls below always find an entry.
			if (items.Where(p => p.key == controlName).Count() == 0) return;
			// Keys in the table are distinct, so the value and the row picked by these two
			// searches come from the same entry.
			var kubun = items.Where(p => p.key == controlName).Select(p => p.value).First();
			var row = items.Where(p => p.key == controlName).Select(p => p.row).First();
			var o = (申告書B_V2_0)DataContext;
			// 区分 is nullable, as the null written below shows, so a row with no selection compares
			// unequal to any table value and takes the pressed value.
			var current = o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.区分;
			var selected = kubun;
			// Worked case with 区分_その他 filled: pressing 証券会社 sets it, pressing it again sets その他,
			// and a third press sets 証券会社 again because その他 differs from it.
			if (current != selected)
			{
				o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.区分 = kubun;
				return;
			}
			// A second press on an already selected mark clears it to null only when 区分_その他 is
			// empty. If that text is present, the value becomes その他 instead, so the typed text
			// stays tied to a state other than "no selection".
			if (string.IsNullOrEmpty(o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.区分_その他))
			{
				var torihikisaki = o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先;
				System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分> empty = null;
				torihikisaki.区分 = empty;
				return;
			}
			o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.区分 = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.その他;
		}

		/// <summary>
		/// Mouse handler for the branch-type marks, with the same focus-then-toggle steps.
		/// </summary>
		private void ToggleCircle_MouseLeftButtonDown_HonshitenKubun(object sender, MouseButtonEventArgs e)
		{
			var o = sender as Rectangle;
			if (sender == null) return;
			o.Focus();

			var c = e.Source as FrameworkElement;
			if (c == null) return;
			this.ToggleCircle_HonshitenKubun(c.Name);
			e.Handled = true;
		}

		private void ToggleCircle_KeyDown_HonshitenKubun(object sender, KeyEventArgs e)
		{
			if (e.IsSpaceKey())
			{
				var o = e.Source as FrameworkElement;
				this.ToggleCircle_HonshitenKubun(o.Name);
				e.Handled = true;
			}

			if (e.Key == Key.Return || e.Key == Key.Return)
			{
				var o = e.Source as FrameworkElement;
				if (o == null) return;
				var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
				o.MoveFocus(new TraversalRequest(direction));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Branch-type toggle with three choices per row, 本店, 支店 and 出張所; 取引区分4_出張所, for example,
		/// gives row 3 and 出張所.
		/// </summary>
		private void ToggleCircle_HonshitenKubun(string controlName)
		{
			if (DataContext == null) return;
			var items = new[] {
				new{key="取引区分1_本店",row=0,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.本店},
				new{key="取引区分2_本店",row=1,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.本店},
				new{key="取引区分3_本店",row=2,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.本店},
				new{key="取引区分4_本店",row=3,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.本店},
				new{key="取引区分5_本店",row=4,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.本店},
				new{key="取引区分1_支店",row=0,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.支店},
				new{key="取引区分2_支店",row=1,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.支店},
				new{key="取引区分3_支店",row=2,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.支店},
				new{key="取引区分4_支店",row=3,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.支店},
				new{key="取引区分5_支店",row=4,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.支店},
				new{key="取引区分1_出張所",row=0,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.出張所},
				new{key="取引区分2_出張所",row=1,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.出張所},
				new{key="取引区分3_出張所",row=2,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.出張所},
				new{key="取引区分4_出張所",row=3,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.出張所},
				new{key="取引区分5_出張所",row=4,value=申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.出張所}
			};
			// Names not in the table return here, so the First calls below always find an entry.
			if (items.Where(p => p.key == controlName).Count() == 0) return;
			var kubun = items.Where(p => p.key == controlName).Select(p => p.value).First();
			var row = items.Where(p => p.key == controlName).Select(p => p.row).First();
			var o = (申告書B_V2_0)DataContext;
			// When 本支店区分 holds その他 from an earlier second press, any mark differs from it and is
			// selected on the next press.
			var current = o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.本支店区分;
			var selected = kubun;
			if (current != selected)
			{
				o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.本支店区分 = kubun;
				return;
			}
			// A second press on an already selected mark clears it to null only when 本支店区分_その他 is
			// empty. Otherwise the value is set to その他, so the typed text is kept.
			if (string.IsNullOrEmpty(o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.本支店区分_その他))
			{
				var torihikisaki = o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先;
				System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分> empty = null;
				torihikisaki.本支店区分 = empty;
				return;
			}
			o.JotoPage2.申告する特定口座の株式に係る譲渡所得等[row].取引先.本支店区分 = 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.その他;
		}

		/// <summary>
		/// Mouse handler for the listed-status marks, with the same focus-then-toggle steps.
		/// </summary>
		private void ToggleCircle_MouseLeftButtonDown_SankouKubun(object sender, MouseButtonEventArgs e)
		{
			var o = sender as Rectangle;
			if (sender == null) return;
			o.Focus();

			var c = e.Source as FrameworkElement;
			if (c == null) return;
			this.ToggleCircle_SankouKubun(c.Name);
			e.Handled = true;
		}

		/// <summary>
		/// Space toggles a listed-status mark and Return moves focus, as in the other key handlers.
		/// </summary>
		private void ToggleCircle_KeyDown_SankouKubun(object sender, KeyEventArgs e)
		{
			if (e.IsSpaceKey())
			{
				var o = e.Source as FrameworkElement;
				this.ToggleCircle_SankouKubun(o.Name);
				e.Handled = true;
			}

			if (e.Key == Key.Return || e.Key == Key.Return)
			{
				var o = e.Source as FrameworkElement;
				if (o == null) return;
				var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
				o.MoveFocus(new TraversalRequest(direction));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Maps names ending in _未公開 to the default 未公開分 and names ending in _上場 to 上場分, with the
		/// row taken from the digit minus one.
		/// </summary>
		private void ToggleCircle_SankouKubun(string controlName)
		{
			if (DataContext == null) return;
			var row = 0;
			申告書BJotoPage2参考参考_上場区分 kubun = 申告書BJotoPage2参考参考_上場区分.未公開分;
			switch (controlName)
			{
			case "参考区分1_未公開":
				row = 0;
				break;
			case "参考区分2_未公開":
				row = 1;
				break;
			case "参考区分3_未公開":
				row = 2;
				break;
			case "参考区分4_未公開":
				row = 3;
				break;
			case "参考区分5_未公開":
				row = 4;
				break;
			case "参考区分1_上場":
				row = 0;
				kubun = 申告書BJotoPage2参考参考_上場区分.上場分;
				break;
			case "参考区分2_上場":
				row = 1;
				kubun = 申告書BJotoPage2参考参考_上場区分.上場分;
				break;
			case "参考区分3_上場":
				row = 2;
				kubun = 申告書BJotoPage2参考参考_上場区分.上場分;
				break;
			case "参考区分4_上場":
				row = 3;
				kubun = 申告書BJotoPage2参考参考_上場区分.上場分;
				break;
			case "参考区分5_上場":
				row = 4;
				kubun = 申告書BJotoPage2参考参考_上場区分.上場分;
				break;
			default:
				return;
			}
			// AsV20 gives the object whose 参考_V2_0 list holds the rows; each item is cast to
			// 申告書BJotoPage2参考 before its listed status is read or written.
			var o = ((申告書B_V2_0)DataContext).JotoPage2.AsV20();
			// This toggle works like the account type one. The other mark switches the value, and
			// the same mark again resets it to 指定なし.
			if (((申告書BJotoPage2参考)o.参考_V2_0[row]).参考_上場区分 != kubun)
			{
				((申告書BJotoPage2参考)o.参考_V2_0[row]).参考_上場区分 = kubun;
				return;
			}
			((申告書BJotoPage2参考)o.参考_V2_0[row]).参考_上場区分 = 申告書BJotoPage2参考参考_上場区分.指定なし;
		}
	}

}
