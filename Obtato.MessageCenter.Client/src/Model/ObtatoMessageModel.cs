/*
 * Fetches the notice list from the message server and exposes it as a sorted, bindable snapshot.
 * Refresh checks the network through OnlineStatusWatcher, sends the given product ids through
 * GetMessagesBiz, and hands the response to SetMessages. SetMessages converts delivery and
 * personal messages into DeliveryMessage objects, carries read marks over from the previous list
 * and sorts the result. HasError, LastStatusCode and LastException report how the last call went,
 * and replacing Messages raises both PropertyChanged and MessagesChanged. Clear resets all of this
 * to the empty state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using ComWA = Obtato.CommonApp.CCProxy.Communication;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// 弥生から配信されるメッセージ一覧一式
    /// </summary>
    public class ObtatoMessageModel : System.ComponentModel.INotifyPropertyChanged
    {

        #region [common-response]

        /// <summary>
        /// Copies of the response's code, message and message detail. Only code is read, to detect
        /// an error reply.
        /// </summary>
        private string code { get; set; }

        private string message { get; set; }

        private string message_detail { get; set; }

        private DeliveryMessages delivery_messages { get; set; }

        #endregion


        /// <summary>
        /// エラーが発生したかどうかを示す値を取得もしくは設定します。
        /// </summary>
        private bool hasError;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool HasError
        {
            get
            { 
                return hasError;
            }

            set
            {
                hasError = value;
                OnPropertyChanged("HasError");
            }
        }


        /// <summary>
        /// 最後に受け取ったステータスコードを取得します。
        /// </summary>
        public ComWA.Communicate.WAStatusCode LastStatusCode
        {
            get; 
            private set;
        }


        /// <summary>
        /// 最新の発生したエラーを取得します
        /// </summary>
        public Exception LastException
        {
            get;
            private set;
        }


        /// <summary>
        /// メッセージ
        /// </summary>
        private DeliveryMessage[] _Messages = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Empty<DeliveryMessage>());

        /// <summary>
        /// 取得したメッセージ一覧を取得もしくは設定します。
        /// </summary>
        public IEnumerable<DeliveryMessage> Messages
        {
            get
            {
                return _Messages;
            }

            private set
            {
                // Null becomes an empty array, and any other sequence is copied with ToArray, so
                // the stored list is a snapshot. This is also where the sort query built in
                // SetMessages is run, once. Later changes to the source, such as the
                // ObservableCollection passed by Clear, do not reach Messages.
                _Messages = value == null ? 
                    Enumerable.ToArray(Enumerable.Empty<DeliveryMessage>()) 
                    : Enumerable.ToArray(value);
                // PropertyChanged fires before MessagesChanged, and both run on the thread that
                // assigned Messages.
                OnPropertyChanged("Messages");
                OnMessageChanged();
            }
        }


        //================================================
        /// <summary>
        /// メッセージの取得状態に変更の起きた値を通知します
        /// </summary>
        public event EventHandler MessagesChanged;

        private void OnMessageChanged()
        {
            // Copies the handler to a local so a subscriber removed between the null check and the
            // call cannot cause a NullReferenceException.
            var h = MessagesChanged;
            if (h != null)
                h(this, EventArgs.Empty);
        }

        //================================================


        public ObtatoMessageModel()
        { }

        /// <summary>
        /// 受け取っているメッセ―ジを更新します。
        /// </summary>
        /// <param name="productIds">更新対象の弥生製品ID一覧</param>
        public void Refresh(IEnumerable<Int32> productIds)
        {
            try
            {
                // Reset first, so a call that returns early while offline, or fails before a
                // response arrives, leaves the default status rather than the previous call's
                // status.
                this.LastStatusCode = default(WAStatusCode);

                // オンライン状態を確認
                if (!OnlineStatusWatcher.Instance.IsOnline)
                {
                    // When offline, returns without contacting the server, leaving Messages and
                    // HasError as they were.
                    return;
                }

                var products = new ComWA.DataDef.InstalledProducts();
                // Each product id becomes one InstalledProduct. An empty sequence still sends a
                // request with no products.
                foreach (var pid in productIds)
                {
                    products.Add(new ComWA.DataDef.InstalledProduct()
                    {
                        ProductId = pid
                    });
                }

                // A null result leaves Messages, HasError and the reset status as they are.
                var result = new GetMessagesBiz().Execute(products, null);

                if (result != null)
                {
                    this.LastStatusCode = result.Status;
                    this.SetMessages(result.Dto);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while converting the response, is kept in
                // LastException and sets HasError. It is not rethrown.
                this.LastException = ex;
                this.HasError = true;
            }
        }


        /// <summary>
        /// 指定したレスポンスオブジェクトを元に、コンテンツを更新します。
        /// </summary>
        /// <param name="dto">メッセージ配信サーバから受け取った情報</param>
        private void SetMessages(ComWA.DataDef.MessagesResponseDto dto)
        {
            // A null response changes nothing, not even HasError.
            if (dto == null)
            {
                return;
            }

            //================================================
            // パース内容を複製
            this.code = dto.Code;
            this.message = dto.Message;
            this.message_detail = dto.MessageDetail;
            //================================================

            if (this.code == "ERROR")
            {
                // An error reply keeps the current Messages. When the transport status is still
                // the default, 255 is stored so that LastStatusCode no longer reads as the
                // default.
                if (this.LastStatusCode == default(WAStatusCode))
                {
                    this.LastStatusCode = (WAStatusCode)255;
                }
                this.HasError = true;
                return;
            }


            var items = new List<DeliveryMessage>();

            // Delivery messages are converted first and personal messages after them; either list
            // may be absent.
            if (dto.DeliveryMessages.delivery_message != null)
            { 
                //================================================
                foreach (ComWA.DataDef.DeliveryMessage dmsg in dto.DeliveryMessages.delivery_message)
                {
                    // A missing read_flag from the server is stored as 1, so such a message shows
                    // as read.
                    DeliveryMessage msg = new DeliveryMessage
                    {
                        obtato_message_type = ObtatoMessageType.Delivery,
                        id = dmsg.id,
                        heading = dmsg.heading,
                        message_type = dmsg.message_type,
                        url_link = dmsg.url_link,
                        message_text = dmsg.message_text,
                        importance = dmsg.importance,
                        priority = dmsg.priority,
                        delivery_start_date = dmsg.delivery_start_date,
                        delivery_end_date = dmsg.delivery_end_date,
                        product_id = dmsg.product_id,
                        read_flag = dmsg.read_flag ?? 1,
                        delivery_message_product = new DeliveryMessageProductList(),
                        delivery_message_category = new DeliveryMessageCategoryList()
                    };
                    //================================================
                    // 製品/商品種別
                    if (dmsg.delivery_message_product != null)
                    {
                        //================================================
                        foreach (ComWA.DataDef.Product pr in dmsg.delivery_message_product.OrderBy(i => i.display_sort))
                        {
                            // Products are added in ascending display_sort. A null display_sort
                            // sorts before any value, and ties keep the server's order because
                            // OrderBy is stable.
                            msg.delivery_message_product.Add(
                                new DeliveryMessageProduct {
                                    id                                = pr.id,
                                    product_name                      = pr.product_name,
                                    display_sort                      = pr.display_sort
                                }
                            );
                        }
                        //================================================
                    }
                    // 商品種別
                    if (dmsg.delivery_message_category != null)
                    {
                        //================================================
                        foreach (ComWA.DataDef.Category dmpr in dmsg.delivery_message_category.OrderBy(i => i.display_sort))
                        {
                            // Categories follow the same ordering rule as products.
                            msg.delivery_message_category.Add(
                                new DeliveryMessageCategory
                                {
                                    id = dmpr.id,
                                    category_name = dmpr.category_name,
                                    display_sort = dmpr.display_sort
                                }
                            );
                        }
                        //================================================
                    }
                    //================================================
                    items.Add(msg);
                }
                //================================================
            }


            //================================================
            if (dto.DeliveryMessages.personal_message != null)
            {
                //================================================
                foreach (ComWA.DataDef.PersonalMessage pmsg in dto.DeliveryMessages.personal_message)
                {
                    // Personal messages take their string id as perid and leave id,
                    // delivery_end_date and product_id null. A missing read_flag again becomes 1.
                    DeliveryMessage msg = new DeliveryMessage
                    {
                        obtato_message_type = ObtatoMessageType.Personal,
                        perid = pmsg.id,
                        heading = pmsg.heading,
                        message_type = pmsg.message_type,
                        url_link = pmsg.url_link,
                        message_text = pmsg.message_text,
                        importance = pmsg.importance,
                        priority = pmsg.priority,
                        delivery_start_date = pmsg.delivery_start_date,
                        delivery_end_date = null,
                        product_id = null,
                        read_flag = pmsg.read_flag ?? 1,
                        delivery_message_product = new DeliveryMessageProductList(),
                        delivery_message_category = new DeliveryMessageCategoryList()
                    };
                    //================================================
                    // 製品種別
                    if (pmsg.delivery_message_product != null)
                    {
                        //================================================
                        foreach (ComWA.DataDef.Product pr in pmsg.delivery_message_product.OrderBy(i => i.display_sort))
                        {
                            msg.delivery_message_product.Add(
                                new DeliveryMessageProduct
                                {
                                    id = pr.id,
                                    product_name = pr.product_name,
                                    display_sort = pr.display_sort
                                }
                            );
                        }
                        //================================================
                    }
                    // 商品種別
                    if (pmsg.delivery_message_category != null)
                    {
                        //================================================
                        foreach (ComWA.DataDef.Category dmpr in pmsg.delivery_message_category.OrderBy(i => i.display_sort))
                        {
                            msg.delivery_message_category.Add(
                                new DeliveryMessageCategory
                                {
                                    id = dmpr.id,
                                    category_name = dmpr.category_name,
                                    display_sort = dmpr.display_sort
                                }
                            );
                        }
                        //================================================
                    }
                    //================================================
                    items.Add(msg);
                }
                //================================================
            }


            //================================================
            if (this.Messages.Count() > 0 && items.Count > 0)
            { 
                //================================================
                // 新着情報の判定

                foreach (DeliveryMessage msg in items)
                {
                    // Only messages whose flag is not exactly 1 are checked. A match in the
                    // previous list with the same kind and key (id for delivery, perid for
                    // personal) and read_flag 1 sets the new message to 1. For example, if id 7
                    // was marked read through IsAlreadyRead, it stays read even when this response
                    // still reports 0 for id 7.
                    if (msg.read_flag != 1)
                    {
                        // 前回のメッセージの一覧の中で、未読メッセージが既読メッセージになっているか確認
                        //   見つかれば既読状態にする

                        switch (msg.obtato_message_type)
                        {
                            case ObtatoMessageType.Delivery :
                                
                                if (this.Messages.Any(i => 
                                    i.obtato_message_type == ObtatoMessageType.Delivery
                                    && i.id == msg.id
                                    && i.read_flag == 1
                                ))
                                {
                                    // Sets read_flag directly rather than IsAlreadyRead, so no
                                    // second read receipt is sent for a message already marked
                                    // read.
                                    msg.read_flag = 1;
                                }
                                break;

                            case ObtatoMessageType.Personal :
                                
                                if (this.Messages.Any(i =>
                                    i.obtato_message_type == ObtatoMessageType.Personal
                                    && i.perid == msg.perid
                                    && i.read_flag == 1
                                ))
                                {
                                    msg.read_flag = 1;
                                }
                                break;

                            default:
                                break;
                        }

                    }
                }
                //================================================
            }


            // Sort order: important messages first, then priority ascending, then
            // delivery_start_date newest first. The date is compared as a string, so the order is
            // by text. Then come message type by enum value, then id and perid descending.
            // Example: two important messages with priority 1 and 2 put priority 1 first, whatever
            // their dates.
            this.Messages = items
                .OrderByDescending(m => m.importance)
                .ThenBy(m => m.priority)
                .ThenByDescending(m => m.delivery_start_date)
                .ThenBy(m => m.obtato_message_type)
                .ThenByDescending(m => m.id)
                .ThenByDescending(m => m.perid);

            //================================================
            this.HasError = false;
            //================================================
        }


        /// <summary>
        /// 更新されたメッセージをクリアします。
        /// </summary>
        public void Clear()
        {
            // Resets the outcome fields and replaces Messages with an empty list. This raises
            // PropertyChanged for HasError and Messages, and also MessagesChanged.
            this.LastStatusCode = default(WAStatusCode);
            this.LastException = null;
            this.HasError = false;
            //================================================
            this.Messages
                = new ObservableCollection<DeliveryMessage>();
            //================================================
        }

        /// <summary>
        /// プロパティ値が変更された際に発生します。
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
