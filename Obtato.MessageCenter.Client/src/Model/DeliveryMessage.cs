/*
 * Holds one notice shown in the client, filled from either a delivery message or a personal
 * message, with obtato_message_type saying which. Delivery messages are identified by id and
 * personal ones by perid. That choice drives both equality and which read-receipt call
 * IsAlreadyRead makes when a message is first marked read. read_flag holds the stored state, and
 * IsAlreadyRead is the bindable view over it that raises PropertyChanged. HasDetailText and
 * HasUrlLink give the view plain booleans.
 */
using System;
using System.ComponentModel;


namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// MessageCenterのAPIの出力(弥生からくるお知らせの単位)であるメッセージ情報です
    /// </summary>
    public class DeliveryMessage : INotifyPropertyChanged, System.IEquatable<DeliveryMessage>
    {
        #region [common]

        /// <summary>
        /// 弥生メッセージタイプ
        /// </summary>
        public ObtatoMessageType obtato_message_type { get; set; }

        /// <summary>
        /// お知らせID
        /// </summary>
        public int? id { get; set; }

        /// <summary>
        /// 個人送信メッセージID
        /// </summary>
        public string perid { get; set; }

        /// <summary>
        /// 見出し
        /// </summary>
        public string heading { get; set; }

        /// <summary>
        /// メッセージタイプ
        /// </summary>
        public int? message_type { get; set; }

        /// <summary>
        /// 案内ページ(リンク)のURL
        /// </summary>
        public string url_link { get; set; }

        /// <summary>
        /// 優先度
        /// </summary>
        public int priority { get; set; }

        /// <summary>
        /// 詳細
        /// </summary>
        private string _message_text;
        public string message_text
        {
            get
            {
                return _message_text;
            }
            set
            {
                // Turns the two-character text backslash-n in the payload into real line breaks.
                // For example, the text a\nb becomes a, the platform newline, then b. Null stays
                // null.
                _message_text = value == null ? value : value.Replace(@"\n", Environment.NewLine);
            }
        }

        /// <summary>
        /// 重要フラグ
        /// </summary>
        public bool importance { get; set; }

        /// <summary>
        /// 配信開始日
        /// </summary>
        public string delivery_start_date { get; set; }

        /// <summary>
        /// 配信終了日
        /// </summary>
        public string delivery_end_date { get; set; }

        /// <summary>
        /// 対象製品
        /// </summary>
        public int?[] product_id { get; set; }

        /// <summary>
        /// 対象製品/商品種別
        /// </summary>
        public DeliveryMessageProductList delivery_message_product { get; set; }

        /// <summary>
        /// 対象製品/商品種別
        /// </summary>
        public DeliveryMessageCategoryList delivery_message_category { get; set; }

        /// <summary>
        /// 既読フラグ
        /// </summary>
        public int? read_flag { get; set; }

        /// <summary>
        /// 読んだかどうかのフラグ
        /// </summary>
        public bool IsAlreadyRead
        {
            get
            {
                // A missing flag counts as unread.
                if (read_flag == null)
                {
                    return false;
                }

                // Any non-zero value counts as read, not only 1.
                return read_flag != 0 ? true : false;
            }

            set
            {
				// サーバ通信先はデリバリーの場合はID、個人メッセージの場合はperidを元に比較、取得する
                if ((read_flag == null || read_flag == 0) && value == true)
                {
                    // The server is notified only on the change from unread (null or 0) to read.
                    // Setting true again, or setting false, sends nothing.
                    switch (obtato_message_type)
                    {
                        case ObtatoMessageType.Delivery:
                            // The cast needs id to have a value. A Delivery message with a null id
                            // throws InvalidOperationException here, before read_flag changes.
                            MessageReadSender.Singleton.Send((int)id);
                            break;
                        case ObtatoMessageType.Personal:
                            MessageReadSender.Singleton.PersonalSend(perid);
                            break;
                        default:
                            break;
                    }
                }

                // The local flag is stored and PropertyChanged is raised on every set, even when
                // the value does not change.
                read_flag = value ? 1 : 0;
                OnPropertyChanged("IsAlreadyRead");
            }
        }


		/// <summary>
		/// 情報タイプ
		/// </summary>
		public  Obtato.MessageCenter.Client.Model.InformationType MessageType
		{
			get
			{
				// A null message_type is shown as plain text.
				if (  message_type == null )
				{
					return InformationType.Text;	// ただのお知らせ
				}

				// Any other integer is cast straight to the enum, including values the enum does
				// not name.
				return (InformationType)(message_type.Value);
			}
		}


		/// <summary>
		/// 詳細テキストの有無
		/// Visibility制御を簡略化するために必要、つまりView用
		/// </summary>
		public bool HasDetailText
		{
			get
			{
				return !string.IsNullOrEmpty(this.message_text);
			}
		}


		/// <summary>
		/// Urlリンクの有無
		/// Visibility制御を簡略化するために必要、つまりView用
		/// </summary>
		public bool HasUrlLink
		{
			get
			{
				return !string.IsNullOrEmpty(this.url_link);
			}
		}


        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool Equals(DeliveryMessage other)
        {
            // Messages of different kinds never compare equal, even if their id or perid happen to
            // match.
            if (this.obtato_message_type != other.obtato_message_type)
            {
                return false;
            }
            else if (this.obtato_message_type == ObtatoMessageType.Delivery
                && other.obtato_message_type == ObtatoMessageType.Delivery)
            {
                // Delivery messages compare only by id, so two copies with different read_flag or
                // text are still equal. Two null ids also compare equal.
                return this.id == other.id;   
            }
            else if (this.obtato_message_type == ObtatoMessageType.Personal
                && other.obtato_message_type == ObtatoMessageType.Personal)
            {
                return this.perid == other.perid;
            }

            // Any other message type returns false, even when an instance is compared with itself.
            return false;
        }
    }
}
