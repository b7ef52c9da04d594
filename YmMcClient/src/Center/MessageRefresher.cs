using System;
using System.Collections.Generic;
using Obtato.MessageCenter.Client.Model;

namespace Obtato.MessageCenter.Client.Center
{
    /// <summary>
    /// お知らせ (弥生からのお知らせとマイページのお知らせ) を取り直し、済んだことを知らせます。
    /// </summary>
    internal class MessageRefresher
    {
        private readonly Host host;
        private readonly ObtatoMessageModel messageModel;
        private readonly MyPageMessageModel myPageMessageModel;

        public MessageRefresher(Host host, ObtatoMessageModel messageModel, MyPageMessageModel myPageMessageModel)
        {
            this.host = host;
            this.messageModel = messageModel;
            this.myPageMessageModel = myPageMessageModel;
        }

        /// <summary>取り直しが済んだときに発生します。</summary>
        public event EventHandler Refreshed;

        /// <summary>お知らせを消したときに発生します。</summary>
        public event EventHandler Cleared;

        /// <summary>最後に取り直した契機</summary>
        public RefreshMode LastMode { get; private set; }

        /// <summary>
        /// 指定の製品に向けたお知らせとマイページのお知らせを取り直します。
        /// 取得の失敗はそれぞれのモデル (HasError, LastStatusCode) に残ります。
        /// </summary>
        /// <param name="productIds">ライセンスのある製品のID</param>
        /// <param name="mode">取り直す契機</param>
        public void Refresh(IEnumerable<int> productIds, RefreshMode mode)
        {
            this.LastMode = mode;
            this.messageModel.Refresh(productIds);
            this.myPageMessageModel.Refresh();

            var handler = this.Refreshed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 受け取っているお知らせを消します。消した後は取り直せるので true を返します。
        /// </summary>
        public bool Clear()
        {
            this.messageModel.Clear();
            this.myPageMessageModel.Clear();

            var handler = this.Cleared;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            return true;
        }
    }
}
