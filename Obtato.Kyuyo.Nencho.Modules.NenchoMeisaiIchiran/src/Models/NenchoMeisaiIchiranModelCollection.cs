/*
 * Tracks which collection each list row currently belongs to: every insert or replacement sets the
 * row's Parent to this collection, and a removal clears it.
 */
using System.Collections.ObjectModel;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models
{
    public class NenchoMeisaiIchiranModelCollection : ObservableCollection<NenchoMeisaiIchiranModel>
    {
        protected override void ClearItems()
        {
            base.ClearItems();
        }

        protected override void InsertItem(int index, NenchoMeisaiIchiranModel item)
        {
            item.Parent = this;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            // The old row's Parent is cleared first, because after base.RemoveItem the same index
            // refers to a different row.
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, NenchoMeisaiIchiranModel item)
        {
            item.Parent = this;
            base.SetItem(index, item);
        }
    }
}
