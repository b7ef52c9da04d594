/*
 * Plain list of DeliveryMessage items, with no change notification.
 */
using System.Collections.Generic;

namespace Obtato.MessageCenter.Client.Model
{
    public class DeliveryMessageList : List<DeliveryMessage>
    {
        public DeliveryMessageList()
        { }
    }
}
