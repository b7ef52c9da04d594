/*
 * Observable list of products attached to a message, so bound views see additions. Each entry
 * carries an id, a name and a sort key.
 */
using System.Collections.ObjectModel;

namespace Obtato.MessageCenter.Client.Model
{
    public class DeliveryMessageProductList : ObservableCollection<DeliveryMessageProduct>
    {
        public DeliveryMessageProductList()
        { }
    }

    public class DeliveryMessageProduct
    {
        public int? id { get; set; }
        public string product_name { get; set; }
        public int? display_sort { get; set; }
    }
}
