using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// マイページ (サポートサイト) からのお知らせ。ログイン中の利用者の情報と一緒に取得します。
    /// </summary>
    public class MyPageMessageModel
    {
        private MyPageMessage[] messages = new MyPageMessage[0];

        /// <summary>受け取ったお知らせ (null にはなりません)</summary>
        public IEnumerable<MyPageMessage> Messages
        {
            get { return this.messages; }
        }

        /// <summary>最後の取得結果</summary>
        public WAStatusCode LastStatusCode { get; private set; }

        /// <summary>取得でエラーが起きたか</summary>
        public bool HasError { get; private set; }

        /// <summary>
        /// お知らせを取り直します。未ログイン・オフラインのときはお知らせは空になります。
        /// 取得に失敗したときは前のお知らせを残します。
        /// </summary>
        public void Refresh()
        {
            this.LastStatusCode = WAStatusCode.WASC_OK;
            if (!AppModel.Singleton.IsLoggedIn || !OnlineStatusWatcher.Instance.IsOnline)
            {
                this.messages = new MyPageMessage[0];
                this.HasError = false;
                return;
            }

            try
            {
                var result = new GetUinfoMyPortalBiz().Execute();
                if (result == null)
                {
                    this.messages = new MyPageMessage[0];
                    return;
                }
                this.LastStatusCode = result.Status;
                this.HasError = result.Status != WAStatusCode.WASC_OK;
                if (!this.HasError && result.Dto != null && result.Dto.Messages != null)
                {
                    this.messages = result.Dto.Messages.Select(m => new MyPageMessage(m)).ToArray();
                }
            }
            catch (Exception)
            {
                this.LastStatusCode = WAStatusCode.WASC_ERROR_UNKNOWN;
                this.HasError = true;
            }
        }

        /// <summary>受け取っているお知らせを消します。</summary>
        public void Clear()
        {
            this.messages = new MyPageMessage[0];
            this.LastStatusCode = WAStatusCode.WASC_OK;
            this.HasError = false;
        }
    }
}
