/*
 * Tracks which launcher tab is selected and writes the product code of each non-null selection to
 * the state file. Reset picks the selection again when the tab list is reloaded. It prefers a tab
 * whose code matches the previous one after integer division by 10, and otherwise takes the first
 * tab.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Obtato.MessageCenter.Client.Files;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client.ViewModel.Selector
{
	/// <summary>
	/// タブのアイテムを選択状態を管理するクラス
	/// </summary>
	class ItemsSelector : INotifyPropertyChanged
	{
		#region 公開プロパティ

		/// <summary>
		/// 選択中のアイテムを取得または設定する
		/// </summary>
		private LauncherInfo selectedItem;
		public LauncherInfo SelectedItem
		{
			get
			{
				return this.selectedItem;
			}
			set
			{
				this.selectedItem = value;
				// A null selection clears the field but leaves the stored product code as it was.
				if (selectedItem != null)
				{
					StateFile.Instance.ProductTab.ProductCode = selectedItem.Code;
				}
				OnPropertyChanged("SelectedItem");
			}
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		/// 全タブを取得しなおしたときに呼び出すメソッド
		/// </summary>
		/// <param name="items"></param>
		public void Reset(IEnumerable<LauncherInfo> items)
		{
			// A null or empty list leaves the current selection untouched.
			if (items != null && items.Count() > 0)
			{
				if (this.selectedItem != null)
				{
					//直近の選択状態を元に、選択されるタブを調整する
					int productCode = this.selectedItem.Code;
					// Codes are compared after integer division by 10, so a previous code 1234
					// matches a new tab with code 1239 (both give 123); the first match wins.
					LauncherInfo item = items.FirstOrDefault(
						i => (i.Code / 10) == (productCode / 10));
					if (item != null)
					{
						this.SelectedItem = item;
						return;
					}
				}

				//前回の選択状態が存在しなかった場合は最初のタブを選択
				this.SelectedItem = items.First();
			}
		}

		#endregion

		#region INotifyPropertyChangedの実装

		/// <summary>
		/// PropertyChanged
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged(string propertyName)
		{
			// Skips raising the event when nothing is subscribed.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
