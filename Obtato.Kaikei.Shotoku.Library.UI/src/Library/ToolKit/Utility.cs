/*
 * Gathers the framework elements on an input screen from a tree of nested panels.
 * GetCastedChildren filters a panel's direct children with a predicate, casts them, and can
 * descend into child panels. Each GetShotokuInputControls overload leads to the Panel overload
 * that takes both flags. That overload applies a fixed set of panel, text, shape and input-box
 * types, and can append the root panel at the end. The shorter overloads default to searching
 * every level and to including the root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using FR = System.Windows.FrameworkElement;

namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
	public static class Utility
	{
		/// <summary>
		/// 指定したパネルの子要素を指定した型となる子要素のみ抽出
		/// </summary>
		public static List<CType> GetCastedChildren<CType>(this Panel obj, Func<FR, bool> predicate, bool isAllGrandchildren)
			where CType : FR
		{
			// 結果のリスト
			var result = new List<CType>();

			// 子要素を抽出
			var children = obj.Children.Cast<FR>().Where(predicate).Cast<CType>();
			
			// 子要素を結果のリストに追加
			result.AddRange(children);

			// 孫要素以下もすべて対象とする場合は再帰的にチェック
			if (isAllGrandchildren)
			{
				// 子要素が親要素である場合に抽出
				var panels = obj.Children.OfType<Panel>();

				// 親要素の中で指定した型の要素を抽出
				foreach (var panel in panels)
				{
					// The recursion goes into every child Panel, even one the predicate rejected.
					// A nested panel that passes the predicate is listed before everything inside
					// it.
					result.AddRange(GetCastedChildren<CType>(panel, predicate, isAllGrandchildren));
				}
			}

			// Each child must be a FrameworkElement, and every element the predicate accepts must
			// be a CType. Otherwise the casts throw when AddRange enumerates them.
			return result;
		}

		/// <summary>
		/// ユーザコントロールのコンテンツ以下にある該当のコントロールを抽出
		/// </summary>
		/// <param name="withRootPanel">rootになっているpanelをリストに含めるか</param>
		public static List<FR> GetShotokuInputControls(this UserControl parent, bool isAllGrandchildren, bool withRootPanel)
		{
			// If Content is not a Panel, the cast gives null and the Panel overload returns an
			// empty list.
			return GetShotokuInputControls(parent.Content as Panel, isAllGrandchildren, withRootPanel);
		}

		/// <summary>
		/// ユーザコントロールのコンテンツ以下にある該当のコントロールを抽出
		/// </summary>
		public static List<FR> GetShotokuInputControls(this UserControl parent, bool isAllGrandchildren)
		{
			return GetShotokuInputControls(parent.Content as Panel, isAllGrandchildren);
		}

		/// <summary>
		/// 指定したコントロール以下にある該当のコントロールを抽出
		/// </summary>
		/// <param name="withRootPanel">rootになっているpanelをリストに含めるか</param>
		public static List<FR> GetShotokuInputControls(this Panel parent, bool isAllGrandchildren ,bool withRootPanel)
		{
			// A null panel gives an empty list, even when withRootPanel is true.
			if (parent == null)
				return new List<FR>();
				
			// Panel is in the filter, so with recursion on, the nested layout panels appear in the
			// result beside the input controls.
			var result = 
				GetCastedChildren<FR>(parent, (e) => e is Panel
                || e is TextBlock || e is System.Windows.Shapes.Rectangle
				|| e is UserCtrls.WTextBox || e is UserCtrls.WNumBox || e is UserCtrls.EditableCheckBox || e is UserCtrls.LEditableComboBox
                || e is CommonApp.WPF.Control.Misc.LimitTextBox || e is CommonApp.WPF.Control.Misc.NumBox 
                || e is CommonApp.WPF.Control.Misc.DateBox || e is CommonApp.WPF.Control.Misc.EditableComboBox,
                isAllGrandchildren);
            
			// The root goes in last, after all of its descendants.
			if (withRootPanel)
				result.Add(parent);

			return result;
		}

		/// <summary>
		/// 指定したコントロール以下にある該当のコントロールを抽出
		/// </summary>
		public static List<FR> GetShotokuInputControls(this Panel parent, bool isAllGrandchildren)
		{
			return GetShotokuInputControls(parent, isAllGrandchildren, true);
		}

		/// <summary>
		/// 指定したパネル以下（孫要素を含む）にある該当のコントロールを抽出
		/// </summary>
		public static List<FR> GetShotokuInputControls(this Panel parent)
		{
			return GetShotokuInputControls(parent, true);
		}

		/// <summary>
		/// 入力欄のチェックボックスそのもの（子要素を持たない入力コントロール）
		/// </summary>
		public static List<FR> GetShotokuInputControls(this UserCtrls.EditableCheckBox checkBox, bool isAllGrandchildren)
		{
			// A check box has no children to search, so the list holds only the box itself and the
			// flag is ignored.
			return new List<FR> { checkBox };
		}
	}
}
