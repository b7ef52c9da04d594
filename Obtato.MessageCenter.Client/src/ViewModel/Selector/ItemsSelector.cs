/*
 * Keeps the single selected launcher item for the product tabs and writes each non-null
 * selection's code to the state file. Reset picks a new selection from a fresh item list,
 * preferring an item in the old selection's code group. Every assignment goes through
 * SelectedItem, so the state file and PropertyChanged listeners stay in step.
 */
using System.ComponentModel;
using System.Linq;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client.ViewModel.Selector
{
    /// <summary>
    /// アイテムの選択単一選択アイテムリストの管理
    /// </summary>
    internal class ItemsSelector : INotifyPropertyChanged
    {
        private LauncherInfo selectedItem;

        public ItemsSelector()
        {
        }
        /// <summary>
        /// 選択したアイテムを表します。
        /// </summary>
        public LauncherInfo SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                this.selectedItem = value;
                // A null selection raises PropertyChanged but leaves the code stored in the state
                // file as it was.
                if (this.selectedItem != null)
                {
                    //状態ファイルに選択した商品コードを設定する。
                    Files.StateFile.Instance.ProductTab.ProductCode =
                        this.selectedItem.Code;
                }
                this.OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// プロパティが変更されたときに発生します。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// アイテムを再選択する
        /// </summary>
        /// <param name="items">アイテム</param>
        public void Reset(System.Collections.Generic.IEnumerable<LauncherInfo> items)
        {
            // A null or empty list keeps the current selection, even if that item is no longer
            // among the items.
            if (items != null && items.Count() > 0)
            {
                if (this.selectedItem != null)
                {
                    //前に選択されたアイテムがある場合は、同一商品の場合はそのアイテムを選択する。同一商品以外の場合は最初のアイテムを選択する。
                    int selectedItemProductCode = this.selectedItem.Code;
                    // Codes match after integer division by ten. For example, 1234 and 1239 both
                    // give 123 and match, while 1240 gives 124 and falls through to the first
                    // item.
                    var item = items.FirstOrDefault(i => ((i.Code / 10) == (selectedItemProductCode / 10)));
                    if (item != null)
                    {
                        this.SelectedItem = item;
                        return;
                    }
                }
                this.SelectedItem = items.First();
            }
        }

        /// <summary>
        /// プロパティが変更されたときに発生します。
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
