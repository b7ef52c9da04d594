using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// お知らせの既読をサーバへ送ります。既読にしたお知らせはためておき、送信用のスレッドが
    /// まとめて送ります。送れなかった分 (未ログイン・通信エラー) は残して次の機会に送り直します。
    /// </summary>
    public sealed class MessageReadSender
    {
        private static readonly MessageReadSender singleton = new MessageReadSender();

        private readonly object lockObj = new object();
        private readonly List<int> deliveryIds = new List<int>();
        private readonly List<string> personalIds = new List<string>();
        private readonly AutoResetEvent signal = new AutoResetEvent(false);
        private Thread thread;
        private volatile bool stopping;

        private MessageReadSender()
        {
        }

        /// <summary>唯一のインスタンス</summary>
        public static MessageReadSender Singleton
        {
            get { return singleton; }
        }

        /// <summary>送り待ちの既読があるか</summary>
        public bool HasPending
        {
            get
            {
                lock (this.lockObj)
                {
                    return this.deliveryIds.Count > 0 || this.personalIds.Count > 0;
                }
            }
        }

        /// <summary>配信お知らせの既読を送り待ちにします。</summary>
        public void Send(int id)
        {
            lock (this.lockObj)
            {
                if (!this.deliveryIds.Contains(id))
                {
                    this.deliveryIds.Add(id);
                }
            }
            this.signal.Set();
        }

        /// <summary>個別メッセージの既読を送り待ちにします。</summary>
        public void PersonalSend(string perid)
        {
            lock (this.lockObj)
            {
                if (!this.personalIds.Contains(perid))
                {
                    this.personalIds.Add(perid);
                }
            }
            this.signal.Set();
        }

        /// <summary>送信用のスレッドを始めます。既に動いていれば何もしません。</summary>
        public void Start()
        {
            lock (this.lockObj)
            {
                if (this.thread != null && this.thread.IsAlive)
                {
                    return;
                }
                this.stopping = false;
                this.thread = new Thread(this.Run) { IsBackground = true, Name = "MessageReadSender" };
                this.thread.Start();
            }
            this.signal.Set();
        }

        /// <summary>送信用のスレッドを止めます。送り待ちの既読は残ります。</summary>
        public void Stop()
        {
            Thread running;
            lock (this.lockObj)
            {
                running = this.thread;
                this.thread = null;
                this.stopping = true;
            }
            this.signal.Set();
            if (running != null)
            {
                running.Join(5000);
            }
        }

        /// <summary>
        /// 送り待ちの既読を今すぐ送ります (ログアウトの前など)。送れたら true を返します。
        /// </summary>
        public bool ForceSend()
        {
            return this.SendPending();
        }

        private void Run()
        {
            while (!this.stopping)
            {
                this.signal.WaitOne(TimeSpan.FromMinutes(1));
                if (this.stopping)
                {
                    break;
                }
                this.SendPending();
            }
        }

        private bool SendPending()
        {
            int[] ids;
            string[] perids;
            lock (this.lockObj)
            {
                if (this.deliveryIds.Count == 0 && this.personalIds.Count == 0)
                {
                    return true;
                }
                ids = this.deliveryIds.ToArray();
                perids = this.personalIds.ToArray();
            }

            try
            {
                // 未ログインのときは null (送れない)。送り待ちのまま残す。
                if (new MessageReadBiz().Execute(ids, perids) == null)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(new MaintenanceCode(80005, 100), "既読情報の送信に失敗しました。", ex);
                return false;
            }

            lock (this.lockObj)
            {
                this.deliveryIds.RemoveAll(ids.Contains);
                this.personalIds.RemoveAll(perids.Contains);
            }
            return true;
        }
    }
}
