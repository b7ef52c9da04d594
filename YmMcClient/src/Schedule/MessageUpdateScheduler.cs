using System;
using Obtato.MessageCenter.Common.Schedule;

namespace Obtato.MessageCenter.Client.Schedule
{
    /// <summary>
    /// お知らせを定期的に取り直す予定。起動の 1 分後から 1 時間ごと。
    /// </summary>
    internal class MessageUpdateScheduler : Scheduler
    {
        public MessageUpdateScheduler()
            : base(TimeSpan.FromMinutes(1), TimeSpan.FromHours(1))
        {
        }
    }

    /// <summary>
    /// 推論フィードバックのアップロードを確かめる予定。1 分ごとに通知し、送るかどうかは
    /// 受け取った側が最終実行時刻 (UTC) を見て決めます。
    /// </summary>
    internal class FeedbackUploadScheduler : Scheduler
    {
        public FeedbackUploadScheduler()
            : base(TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1))
        {
            this.LastExecuteTime = DateTime.MinValue;
        }

        /// <summary>最後にアップロードを実行した時刻 (UTC)</summary>
        public DateTime LastExecuteTime { get; set; }

        /// <summary>前回のアップロードでエラーを表示したか</summary>
        public bool DispErrorFlg { get; set; }

        /// <summary>最終実行時刻を消し、次の通知でアップロードさせます (ログインした後など)。</summary>
        public void ClearLastExecuteTime()
        {
            this.LastExecuteTime = DateTime.MinValue;
        }
    }
}
