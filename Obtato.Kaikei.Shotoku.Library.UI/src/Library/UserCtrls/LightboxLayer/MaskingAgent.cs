/*
 * Turns IsEnabled on and off for a registered set of controls. Allow enables the given controls
 * and disables every other registered one. AllowAll and DenyAll switch the whole registered set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using FR = System.Windows.FrameworkElement;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer
{
	public class MaskingAgent
	{
		List<FR> allItems = new List<FR>();
		/// <summary>
		/// Given controls are enabled even if never registered. Except uses the default equality of
		/// the elements.
		/// </summary>
		public void Allow(List<FR> items)
		{
			// 通過させたいコントロールを登録
			items.ForEach(e => { e.IsEnabled = true; });

			// それ以外のコントロールは無効化
			var nonItems = allItems.Except(items);
			foreach (var nonItem in nonItems)
			{
				nonItem.IsEnabled = false;
			}
		}

		/// <summary>
		/// 登録されているコントロールをすべて有効化
		/// </summary>
		public void AllowAll()
		{
			allItems.ForEach(e => { e.IsEnabled = true; });
		}

		/// <summary>
		/// 登録されているコントロールをすべて無効化
		/// </summary>
		public void DenyAll()
		{
			allItems.ForEach(e => { e.IsEnabled = false; });

		}

		/// <summary>
		/// 通過の可否の対象となるコントロールをすべて渡す
		/// </summary>
		public void RegisterItem(params FR[] item)
		{
			// Registration does not check for duplicates, so a control can be listed twice.
			allItems.AddRange(item);
		}

		public void RegisterItems(IEnumerable<FR> items)
		{
			allItems.AddRange(items);
		}
	}
}
