/*
 * Observable collection of DeliveryMessages wrappers, each holding one DeliveryMessageList under
 * delivery_message.
 */
using System.Collections.ObjectModel;

namespace Obtato.MessageCenter.Client.Model
{
    public class DeliveryMessagesList : ObservableCollection<DeliveryMessages>
    {
        public DeliveryMessagesList()
        { }
    }

    public class DeliveryMessages
    {
        public DeliveryMessageList delivery_message { get; set; }
    }
}
