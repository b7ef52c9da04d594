/*
 * Observable list of categories attached to a message, so bound views see items as they are added.
 * Each entry carries an id, a name and a sort key.
 */
using System.Collections.ObjectModel;

namespace Obtato.MessageCenter.Client.Model
{
    public class DeliveryMessageCategoryList : ObservableCollection<DeliveryMessageCategory>
    {
        public DeliveryMessageCategoryList()
        { }
    }

    public class DeliveryMessageCategory
    {
        public int? id { get; set; }
        public string category_name { get; set; }
        public int? display_sort { get; set; }
    }
}
