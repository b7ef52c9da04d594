using System;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// お知らせの種類。並べるときは配信お知らせが先になります。
    /// </summary>
    public enum ObtatoMessageType
    {
        /// <summary>製品の利用者に配信されるお知らせ (id で識別)</summary>
        Delivery,

        /// <summary>利用者個人に宛てたメッセージ (perid で識別)</summary>
        Personal,
    }

    /// <summary>
    /// お知らせ詳細の種類 (サーバの message_type の値)
    /// </summary>
    public enum InformationType
    {
        /// <summary>ただのお知らせ</summary>
        Text = 1,
    }

    /// <summary>
    /// オンライン状態が変わったことの通知内容
    /// </summary>
    public class IsOnlineChangedEventArgs : EventArgs
    {
        public IsOnlineChangedEventArgs(bool isOnline)
        {
            this.IsOnline = isOnline;
        }

        /// <summary>変化後のオンライン状態</summary>
        public bool IsOnline { get; private set; }
    }
}
