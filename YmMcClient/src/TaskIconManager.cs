using System.Drawing;
using System.Windows.Forms;
using Obtato.MessageCenter.Client.Model;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// タスクトレイのアイコンの状態 (通常・オフライン、新着の通知) とバルーン表示を受け持ちます。
    /// アイコンの画像は持たないため、状態ごとにシステムのアイコンを使います。
    /// </summary>
    internal class TaskIconManager
    {
        private const int BalloonTimeout = 10000;

        private readonly Host host;
        private readonly NotifyIcon notifyIcon;
        private NotifyTaskIconState notifyState = NotifyTaskIconState.None;
        private BaseTaskIconState baseState = BaseTaskIconState.Normal;

        public TaskIconManager(Host host, NotifyIcon notifyIcon)
        {
            this.host = host;
            this.notifyIcon = notifyIcon;
            this.baseState = OnlineStatusWatcher.Instance.IsOnline ? BaseTaskIconState.Normal : BaseTaskIconState.Offline;
            OnlineStatusWatcher.Instance.IsOnlineChanged += (s, e) =>
            {
                this.baseState = e.IsOnline ? BaseTaskIconState.Normal : BaseTaskIconState.Offline;
                this.UpdateIcon();
            };
            this.UpdateIcon();
        }

        /// <summary>ログインの失敗を知らせる必要があるか</summary>
        public bool LoginErrFlg { get; set; }

        /// <summary>新着の通知状態。メイン画面がアクティブになると None に戻ります。</summary>
        public NotifyTaskIconState NotifyState
        {
            get { return this.notifyState; }
            set
            {
                this.notifyState = value;
                this.UpdateIcon();
            }
        }

        /// <summary>
        /// 新着のお知らせを知らせます。重要なお知らせがあれば ImportantNewer、
        /// 新着があれば AllNewer にして、バルーンに見出しを出します。新着が無ければ状態を変えません。
        /// </summary>
        public void NotifyNewArrival(NewArrival newArrival)
        {
            if (newArrival.ImportantInfoCount > 0)
            {
                this.NotifyState = NotifyTaskIconState.ImportantNewer;
            }
            else if (newArrival.TotalInfoCount > 0)
            {
                this.NotifyState = NotifyTaskIconState.AllNewer;
            }
            else
            {
                return;
            }

            if (!string.IsNullOrEmpty(newArrival.BalloonMessage))
            {
                this.notifyIcon.ShowBalloonTip(BalloonTimeout, Properties.Resources.AppCaption, newArrival.BalloonMessage, newArrival.Icon);
            }
        }

        /// <summary>ログインできなかったことをバルーンで知らせます。</summary>
        public void LoginError()
        {
            this.LoginErrFlg = false;
            this.notifyIcon.ShowBalloonTip(BalloonTimeout, Properties.Resources.AppCaption, Properties.Resources.M_LoginError, ToolTipIcon.Warning);
        }

        /// <summary>トレイからアイコンを外します (終了時)。</summary>
        public void UnsetIcon()
        {
            this.notifyIcon.Visible = false;
        }

        private void UpdateIcon()
        {
            Icon icon;
            if (this.baseState == BaseTaskIconState.Offline)
            {
                icon = SystemIcons.Error;
            }
            else if (this.notifyState == NotifyTaskIconState.ImportantNewer)
            {
                icon = SystemIcons.Exclamation;
            }
            else if (this.notifyState == NotifyTaskIconState.AllNewer)
            {
                icon = SystemIcons.Information;
            }
            else
            {
                icon = SystemIcons.Application;
            }
            this.notifyIcon.Icon = icon;
            this.notifyIcon.Text = Properties.Resources.AppCaption;
        }
    }

    /// <summary>
    /// 同じ利用者のマイポータルが既に動いているため、このプロセスは起動できません。
    /// </summary>
    internal class ApplicationAlreadyRunningException : System.Exception
    {
        public ApplicationAlreadyRunningException()
            : base(Properties.Resources.L61400_1000)
        {
        }
    }
}
