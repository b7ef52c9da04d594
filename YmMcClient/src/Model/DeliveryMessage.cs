/*
 * Keeps the client's list of notification messages and refreshes it from a message service.
 * ObtatoMessageModel.Refresh sends the installed product ids through GetMessagesBiz when the
 * machine is online, records the returned status, and hands the response DTO to SetMessages.
 * SetMessages turns delivery and personal entries into DeliveryMessage objects, carries over read
 * marks already held in the current list, sorts them and publishes them through Messages. Each
 * assignment to Messages raises both PropertyChanged and MessagesChanged. A DeliveryMessage
 * reports its own read state through MessageReadSender when IsAlreadyRead changes from unread to
 * read.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// Refresh does not throw to its callers: failures are recorded in LastException,
    /// LastStatusCode and HasError, and HasError and Messages are raised for binding through
    /// INotifyPropertyChanged.
    /// </summary>
    public class ObtatoMessageModel : INotifyPropertyChanged
    {
        private bool hasError = false;
        /// <summary>
        /// The code, message and detail text of the last response are copied here by SetMessages;
        /// of these only the code is read, where "ERROR" stops the message list from being
        /// replaced.
        /// </summary>
        private string code { get; set; }
        private string message { get; set; }
        private string message_detail { get; set; }
        private DeliveryMessages delivery_messages { get; set; }        

        public bool HasError
        {
            get
            { return this.hasError; }
            // PropertyChanged is raised on every set, even when the value is unchanged.
            set
            {
                this.hasError = value;
                OnPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// Reset to WASC_OK at the start of each Refresh and by Clear, so it describes only the
        /// latest call. An exception leaves it at WASC_OK or at whatever status was already read.
        /// </summary>
        public Obtato.CommonApp.CCProxy.Communication.DataDef.WAStatusCode LastStatusCode { get; private set; }

        /// <summary>
        /// Holds the last exception caught by Refresh; a later successful Refresh does not reset
        /// it, only Clear does.
        /// </summary>
        public Exception LastException { get; private set; }

        public IEnumerable<DeliveryMessage> Messages 
        {
            get
            { return _Messages; }
            private set
            { 
                // The sequence is copied into an array, so later changes to the source do not
                // reach Messages, and a lazy LINQ query is evaluated once here. null becomes an
                // empty array; Clear's empty ObservableCollection is stored as a zero-length
                // array.
                this._Messages = value == null ? Enumerable.Empty<DeliveryMessage>().ToArray() : value.ToArray();
                this.OnPropertyChanged("Messages");
                this.OnMessageChanged();
            }
        }

        private DeliveryMessage[] _Messages = Enumerable.Empty<DeliveryMessage>().ToArray();

        public ObtatoMessageModel()
        {
        }

        public event EventHandler MessagesChanged;
        /// <summary>
        /// Raises MessagesChanged with the model as sender; it does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnMessageChanged()
        {
            if (this.MessagesChanged == null) { return; }

            this.MessagesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null productIds throws inside the try and is recorded in LastException like any other
        /// failure.
        /// </summary>
        public void Refresh(IEnumerable<int> productIds)
        {
            try
            {
                // The status is reset before the online check, so an offline call reports WASC_OK
                // and leaves Messages and HasError as they were.
                this.LastStatusCode = Obtato.CommonApp.CCProxy.Communication.DataDef.WAStatusCode.WASC_OK;

                if (!OnlineStatusWatcher.Instance.IsOnline) { return; }

                var ids = new Obtato.CommonApp.CCProxy.Communication.DataDef.InstalledProducts();

                // Each id becomes one InstalledProduct, in the given order and with duplicates
                // kept; an empty sequence still sends an empty list.
                foreach (int pid in productIds)
                {
                    ids.Add(new Obtato.CommonApp.CCProxy.Communication.DataDef.InstalledProduct() { ProductId = pid });
                }

                var biz = new Obtato.CommonApp.CCProxy.Communication.Communicate.GetMessagesBiz();

                Obtato.CommonApp.CCProxy.Communication.Communicate.GetMessagesResult result = biz.Execute(ids, null);

                // A null result ends the call with the status still WASC_OK and the old messages
                // kept.
                if (result == null) { return; }

                // The transport status is stored before SetMessages, so its "ERROR" branch can
                // tell whether the transport itself reported success.
                this.LastStatusCode = result.Status;

                // Without a DTO the new status is kept, but Messages and HasError stay as they
                // were.
                if (result.Dto != null)
                {
                    this.SetMessages(result.Dto);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including one raised while the DTO is being converted, leaves the
                // previous Messages in place, because Messages is assigned only at the end of
                // SetMessages.
                this.LastException = ex;
                this.HasError = true;
            }
        }

        /// <summary>
        /// The new list is built in a local List and assigned to Messages as the last conversion
        /// step, so a conversion that stops partway never reaches bindings.
        /// </summary>
        private void SetMessages(Obtato.CommonApp.CCProxy.Communication.DataDef.MessagesResponseDto dto)
        {
            if (dto == null) { return; }

            this.code = dto.Code;
            this.message = dto.Message;
            this.message_detail = dto.MessageDetail;

            // A server "ERROR" code keeps the old message list. WASC_ERROR_UNKNOWN replaces the status
            // only when the transport reported Success, so a more specific transport status is
            // kept.
            if (code == "ERROR")
            {
                if(this.LastStatusCode == Obtato.CommonApp.CCProxy.Communication.DataDef.WAStatusCode.WASC_OK)
                    this.LastStatusCode = Obtato.CommonApp.CCProxy.Communication.DataDef.WAStatusCode.WASC_ERROR_UNKNOWN;
                this.HasError = true;
                return;
            }

            List<DeliveryMessage> dtoMessageArray = new List<DeliveryMessage>();

            // Delivery entries keep their numeric id in id and leave perid null; personal entries
            // below use perid. Equals and the read-mark merge therefore compare each kind by its
            // own key.
            if (dto.DeliveryMessages.delivery_message != null)
            {
                foreach (var msg in dto.DeliveryMessages.delivery_message)
                {
                    DeliveryMessage dstMessage = new DeliveryMessage();
                    dstMessage.obtato_message_type = ObtatoMessageType.Delivery;
                    dstMessage.id = msg.id;
                    dstMessage.heading = msg.heading;
                    dstMessage.message_type = msg.message_type;

                    dstMessage.url_link = msg.url_link;
                    dstMessage.message_text = msg.message_text;
                    dstMessage.importance = msg.importance;
                    dstMessage.priority = msg.priority;
                    dstMessage.delivery_start_date = msg.delivery_start_date;
                    dstMessage.delivery_end_date = msg.delivery_end_date;
                    // An entry that arrives without a read flag is treated as read (1), so it is
                    // never picked up by the unread merge below.
                    dstMessage.read_flag = msg.read_flag ?? 1;
                    dstMessage.product_id = msg.product_id;

                    dstMessage.delivery_message_product = new DeliveryMessageProductList();
                    if (msg.delivery_message_product != null)
                    {
                        // Products are copied in ascending display_sort order; under LINQ's
                        // default comparer, entries with a null display_sort come first.
                        foreach (Obtato.CommonApp.CCProxy.Communication.DataDef.Product product in msg.delivery_message_product.OrderBy(i => i.display_sort))
                        {
                            dstMessage.delivery_message_product.Add(new DeliveryMessageProduct()
                            {
                                id = product.id,
                                product_name = product.product_name,
                                display_sort = product.display_sort
                            });
                        }
                    }

                    dstMessage.delivery_message_category = new DeliveryMessageCategoryList();
                    if (msg.delivery_message_category != null)
                    {
                        foreach (Obtato.CommonApp.CCProxy.Communication.DataDef.Category cat in msg.delivery_message_category.OrderBy(i => i.display_sort))
                        {
                            dstMessage.delivery_message_category.Add(new DeliveryMessageCategory()
                            {
                                id = cat.id,
                                category_name = cat.category_name,
                                display_sort = cat.display_sort
                            });
                        }
                    }

                    dtoMessageArray.Add(dstMessage);
                }
            }

            if (dto.DeliveryMessages.personal_message != null)
            {
                foreach (var msg in dto.DeliveryMessages.personal_message)
                {
                    DeliveryMessage dstMessage = new DeliveryMessage();
                    dstMessage.obtato_message_type = ObtatoMessageType.Personal;
                    // The personal message id goes into perid, not id, and the end date and
                    // product ids are always null for this kind.
                    dstMessage.perid = msg.id;
                    dstMessage.heading = msg.heading;
                    dstMessage.message_type = msg.message_type;

                    dstMessage.url_link = msg.url_link;
                    dstMessage.message_text = msg.message_text;
                    dstMessage.importance = msg.importance;
                    dstMessage.priority = msg.priority;
                    dstMessage.delivery_start_date = msg.delivery_start_date;
                    dstMessage.delivery_end_date = null;
                    dstMessage.read_flag = msg.read_flag ?? 1;
                    dstMessage.product_id = null;

                    dstMessage.delivery_message_product = new DeliveryMessageProductList();
                    if (msg.delivery_message_product != null)
                    {
                        foreach (var product in msg.delivery_message_product.OrderBy(i => i.display_sort))
                        {
                            dstMessage.delivery_message_product.Add(new DeliveryMessageProduct() 
                            { 
                                id = product.id, 
                                product_name = product.product_name, 
                                display_sort = product.display_sort 
                            });
                        }
                    }
                    
                    dstMessage.delivery_message_category = new DeliveryMessageCategoryList();
                    if (msg.delivery_message_category != null)
                    {
                        foreach (var cat in msg.delivery_message_category.OrderBy(i => i.display_sort))
                        {
                            dstMessage.delivery_message_category.Add(new DeliveryMessageCategory()
                            {
                                id = cat.id,
                                category_name = cat.category_name,
                                display_sort = cat.display_sort
                            });
                        }
                    }
                    
                    dtoMessageArray.Add(dstMessage);
                }
            }

            // The merge runs only when both the current list and the new one are non-empty. A new
            // entry whose read_flag is not 1 is marked read when the current list holds a read
            // entry of the same kind and key. Example: the current list has Delivery id 5 with
            // read_flag 1 and the response sends id 5 with read_flag 0, so the new entry gets
            // read_flag 1. Only read_flag == 1 counts here, not every value that IsAlreadyRead
            // treats as read.
            if (this.Messages.Count() > 0 && dtoMessageArray.Count > 0)
            {
                foreach (var msg in dtoMessageArray)
                {
                    if (msg.read_flag != 1)
                    { // DTO内でも未読の場合
                        switch (msg.obtato_message_type)
                        { // お知らせの種類[お知らせ/個別メッセージ] （未読データをローカル検索）
                            case ObtatoMessageType.Delivery:
                                if (!this.Messages.Any(i => (i.obtato_message_type == ObtatoMessageType.Delivery) 
                                    && (i.id == msg.id) && (i.read_flag == 1)))
                                { // ローカルで未読の場合続行
                                    // continue moves to the next new entry, leaving its unread
                                    // flag unchanged.
                                    continue;
                                }

                                // ローカルで既読の場合は、既読にしておく
                                msg.read_flag = 1;

                                // break leaves the switch only; the loop goes on with the next
                                // entry.
                                break;

                            case ObtatoMessageType.Personal:
                                if (!this.Messages.Any(i => (i.obtato_message_type == ObtatoMessageType.Personal)
                                     && (i.perid == msg.perid) && (i.read_flag == 1)))
                                { // ローカルで未読の場合続行
                                    continue;
                                }

                                // ローカルで既読の場合は、既読にしておく
                                msg.read_flag = 1;

                                break;
                        }
                    }
                }
            }

            // Important entries come first, because descending order puts true before false. Ties
            // are broken by priority ascending, then by delivery_start_date descending compared as
            // strings, then by the kind's enum value, then by id and perid descending. Personal
            // entries have a null id and delivery entries a null perid, so each of those keys only
            // orders entries within its own kind.
            this.Messages
                = dtoMessageArray
                    .OrderByDescending(m => m.importance) /* 重要度はここで */
                    .ThenBy(m => m.priority) /* 優先度で昇順 */
                    .ThenByDescending(m => m.delivery_start_date) /* 新しいもの順で */
                    .ThenBy(m => m.obtato_message_type) /* 配信お知らせ優先 */ 
                    .ThenByDescending(m => m.id) /* 配信お知らせはID順 */ 
                    .ThenByDescending(m => m.perid);/* 個別メッセージはID順 */
                    
            // HasError is cleared only after a complete conversion, so a good response undoes an
            // earlier failure.
            this.HasError = false;
        }

        /// <summary>
        /// Every reset goes through the property setters, so HasError, Messages and MessagesChanged
        /// notifications are raised. LastStatusCode and LastException raise none.
        /// </summary>
        public void Clear()
        {
        	LastStatusCode = Obtato.CommonApp.CCProxy.Communication.DataDef.WAStatusCode.WASC_OK;
            LastException = null;
            HasError = false;
            Messages = new ObservableCollection<DeliveryMessage>();
        }
        
        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Property names are passed as string literals, so they must match the real property names
        /// for bindings to update.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    /// <summary>
    /// お知らせ
    /// </summary>
    public class DeliveryMessagesList : ObservableCollection<DeliveryMessages>
    {
        public DeliveryMessagesList()
        {

        }
    }

    public class DeliveryMessages
    {
        /// <summary>
        /// お知らせ情報
        /// </summary>
        public DeliveryMessageList delivery_message { get; set; }
    }

    public class DeliveryMessageList : List<DeliveryMessage>
    {
        public DeliveryMessageList()
        {
        }
    }

    /// <summary>
    /// Describes one message of either kind. obtato_message_type decides whether id or perid
    /// identifies it, and Equals, IsAlreadyRead and the merge in SetMessages all branch on it.
    /// </summary>
    public class DeliveryMessage : INotifyPropertyChanged, IEquatable<DeliveryMessage>
    {
        #region フィールド
        /// <summary>
        /// 個別メッセージ種別
        /// </summary>
        public ObtatoMessageType obtato_message_type { get; set; }

        /// <summary>
        /// お知らせ
        /// </summary>
        public int? id { get; set; }

        /// <summary>
        /// 個別メッセージ
        /// </summary>
        public string perid { get; set; }

        /// <summary>
        /// 見出し
        /// </summary>
        public string heading { get; set; }

        /// <summary>
        /// お知らせ詳細端末情報取得先区分
        /// </summary>
        public int? message_type { get; set; }

        /// <summary>
        /// お知らせ詳細端末情報
        /// </summary>
        public string url_link { get; set; }

        /// <summary>
        /// 優先度
        /// </summary>
        public int priority { get; set; }

        /// <summary>
        /// お知らせ詳細説明
        /// </summary>
        private string _message_text;
        public string message_text
        {
            get { return this._message_text; }
            // Each two-character sequence of backslash and n in the text becomes
            // Environment.NewLine. For example, the text a, backslash, n, b is stored as "a", a
            // line break, then "b". null is stored unchanged.
            set { this._message_text = (value == null) ? value : value.Replace(@"\n", Environment.NewLine); }
        }

        /// <summary>
        /// 重要度
        /// </summary>
        public bool importance { get; set; }

        /// <summary>
        /// 配信開始日時
        /// </summary>
        public string delivery_start_date { get; set; }

        /// <summary>
        /// 配信終了日時
        /// </summary>
        public string delivery_end_date { get; set; }

        /// <summary>
        /// 対象製品ID
        /// </summary>
        public int?[] product_id { get; set; }

        /// <summary>
        /// お知らせ対象製品
        /// </summary>
        public DeliveryMessageProductList delivery_message_product { get; set; }

        /// <summary>
        /// お知らせ対象カテゴリ
        /// </summary>
        public DeliveryMessageCategoryList delivery_message_category { get; set; }

        /// <summary>
        /// 既読フラグ
        /// 既読：1～　未読：null,0
        /// </summary>
        public int? read_flag { get; set; }
        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 既読
        /// </summary>
        public bool IsAlreadyRead
        {
            // null and 0 mean unread; any other value means read.
            get { return (this.read_flag == null) ? false : (this.read_flag == 0) ? false : true; }
            set
            {
                // A read notice is sent only on a change from unread to read, so setting true
                // twice sends it once. A Delivery message needs id to have a value here, because
                // the cast from int? throws on null. Setting false stores 0 and sends nothing.
                if ((this.read_flag == null || this.read_flag == 0) && value)
                { // 未読　かつ　値が既読の場合は、通知
                    switch (this.obtato_message_type)
                    {
                        case ObtatoMessageType.Delivery:
                            MessageReadSender.Singleton.Send((int)this.id);
                            break;

                        case ObtatoMessageType.Personal:
                            MessageReadSender.Singleton.PersonalSend(this.perid);
                            break;
                    }
                }

                // read_flag is written after the notice is sent, and PropertyChanged is raised on
                // every set, whether or not the value changed.
                this.read_flag = (value) ? 1 : 0;
                this.OnPropertyChanged("IsAlreadyRead");
            }
        }

        /// <summary>
        /// お知らせの種類
        /// </summary>
        public InformationType MessageType
        {
            get
            {
                // null maps to InformationType.Text; any other number is cast directly, even one
                // that has no named member.
                return (this.message_type == null) ? InformationType.Text : (InformationType)(int)this.message_type;
            }
        }

        /// <summary>
        /// 詳細があるかどうか
        /// </summary>
        public bool HasDetailText 
        {
            get
            {
                return !string.IsNullOrEmpty(this.message_text);
            }
        }

        /// <summary>
        /// URLを持つかどうか
        /// </summary>
        public bool HasUrlLink
        {
            get
            {
                return !string.IsNullOrEmpty(this.url_link);
            }
        }
        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null) { return; }

            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IEquatable<DeliveryMessage> メンバ

        public bool Equals(DeliveryMessage other)
        {
            // Messages of different kinds never match. Delivery messages compare id, so two null
            // ids are equal; personal messages compare perid with string equality. Any other kind
            // value returns false.
            if(this.obtato_message_type != other.obtato_message_type) { return false; }

            if (this.obtato_message_type == ObtatoMessageType.Delivery
                && other.obtato_message_type == ObtatoMessageType.Delivery)
            {
                return this.id == other.id;
            }

            if (this.obtato_message_type == ObtatoMessageType.Personal
                && other.obtato_message_type == ObtatoMessageType.Personal)
            {
                return this.perid == other.perid;
            }

            return false;
        }

        #endregion
    }

    public class DeliveryMessageProductList : ObservableCollection<DeliveryMessageProduct>
    {
        public DeliveryMessageProductList()
        {
        }
    }

    public class DeliveryMessageProduct
    {
        /// <summary>
        /// 対象製品ID
        /// </summary>
        public int? id
        { get; set; } 

        /// <summary>
        /// 対象製品名
        /// </summary>
        public string product_name 
        { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int? display_sort
        { get; set; }
    }

    public class DeliveryMessageCategoryList : ObservableCollection<DeliveryMessageCategory>
    {
        public DeliveryMessageCategoryList()
        {
        }
    }

    public class DeliveryMessageCategory
    {
        /// <summary>
        /// お知らせ対象カテゴリID
        /// </summary>
        public int? id 
        { get; set; } 

        /// <summary>
        /// カテゴリ名称
        /// </summary>
        public string category_name 
        { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int? display_sort
        { get; set; }
    }
}
