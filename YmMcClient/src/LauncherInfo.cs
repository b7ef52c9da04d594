/*
 * Holds the client's fixed launcher entry, summarizes newly arrived unread messages for a balloon
 * notification, passes a tab selection to another process through a temp XML file plus a named
 * event, and throttles repeated process launches. NewArrival keeps the IDs seen on the previous
 * Update, so each call reports only what is new since the last one. OutPorcessTabSelector must
 * write its file before it sets the event, so the signalled process can read the selection.
 * ProcessStartLimitter is a lazily created singleton whose queue holds launch requests in arrival
 * order, which lets expired entries be removed from the front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.Properties;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System.Security.AccessControl;
using DeliveryMessage = Obtato.MessageCenter.Client.Model.DeliveryMessage;
using MyPageMessage = Obtato.MessageCenter.Client.Model.MyPageMessage;

namespace Obtato.MessageCenter.Client
{
    // 本体としてのプロダクトで固定値的に扱っていいデータを保持する
    class YDLauncherInfo : LauncherInfo
    {
        /// <summary>
        /// Passes the base a ProductInfoItem built from fixed values: code 9999,
        /// ObtatoGeneration.None, two empty strings and two nulls.
        /// </summary>
        public YDLauncherInfo()
            : base(
                new ProductInfoItem(
                    9999,
                    ObtatoGeneration.None,
                    String.Empty,
                    String.Empty,
                    null,
                    null
                )
            )
        {
        }

        /// <summary>
        /// Overridden as an auto-property, so it stays null unless something in the class hierarchy
        /// sets it through the protected setter.
        /// </summary>
        public override string ProductPath
        {
            get;
            protected set;
        }

        public override string ManualPath
        {
            get;
            protected set;
        }
    }

    /// <summary>
    /// Compares each batch of messages with the IDs remembered from the previous Update, and
    /// exposes the counts and the balloon text for what is new.
    /// </summary>
    class NewArrival
    {
        /// <summary>
        /// Picks the single message the balloon shows, along with its product code and icon.
        /// </summary>
        class BalloonInfo
        {
            public BalloonInfo(
                IEnumerable<DeliveryMessage> messages,
                IEnumerable<MyPageMessage> mypageMessages
            )
            {
                // MyPage（サポートサイト）情報があればそちらを優先表示する
                int mypageCount = mypageMessages.Count();
                // Any MyPage message wins over delivery messages. Only the first one is shown,
                // with code 0.
                if (mypageCount > 0)
                {
                    MyPageMessage mypageInfo = mypageMessages.FirstOrDefault();

                    Code    = 0;
                    Message = mypageInfo.Message;
                    Icon    = ToolTipIcon.Warning;                      // お知らせと区別できるようアイコンは注意におく
                }
                else
                {
                    // Ranks important messages first, then the lowest priority value, the newest
                    // delivery_start_date, the lowest obtato_message_type, and the highest id and
                    // perid. Only the top one is used.
                    DeliveryMessage info = messages
                        .OrderByDescending(s => s.importance ? 1 : 0)
                        .ThenBy(s => s.priority)
                        .ThenByDescending(s => s.delivery_start_date)
                        .ThenBy(s => s.obtato_message_type)
                        .ThenByDescending(s => s.id)
                        .ThenByDescending(s => s.perid)
                        .FirstOrDefault();

                    // With no MyPage messages and no delivery messages, the balloon has no text
                    // and no icon.
                    if (info == null)
                    {
                        Code    = 0;
                        Message = null;
                        Icon    = ToolTipIcon.None;
                    }
                    else
                    {
                        // Takes the first entry of product_id as the code, or 0 when the list is
                        // null or empty.
                        Code =
                            info.product_id == null || info.product_id.Count() == 0
                                ? 0
                                : info.product_id.FirstOrDefault().Value;
                        Icon    = ToolTipIcon.Info;
                        Message = info.heading;
                    }
                }
            }

            public int Code
            {
                get;
                private set;
            }

            public string Message
            {
                get;
                private set;
            }

            public ToolTipIcon Icon
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// IDs seen on the previous Update. They start empty, so on the first call every unread
        /// message counts as new.
        /// </summary>
        IEnumerable<int?> previousIds            = new int?[] { };
        IEnumerable<string> previousPersonalIds  = new string[] { };
        IEnumerable<string> mypagePreviousId     = new string[] { };

        public NewArrival()
        {
        }

        /// <summary>
        /// Sets TotalInfoCount, ImportantInfoCount, BalloonMessage, BalloonProductCode and Icon
        /// from the messages whose IDs were absent last time.
        /// </summary>
        public void Update(IEnumerable<DeliveryMessage> messages, IEnumerable<MyPageMessage> mypageMessages)
        {
            // Unread Delivery messages are tracked by id, and unread Personal messages by perid,
            // in separate sets.
            var ids =
                from r in messages
                where r.read_flag == 0 && r.obtato_message_type == ObtatoMessageType.Delivery
                select r.id;

            var personalids =
                from r in messages
                where r.read_flag == 0 && r.obtato_message_type == ObtatoMessageType.Personal
                select r.perid;

            var mypageids = mypageMessages.Select(m => m.MessageId);

            try
            {
                // Set difference against the last call. For example, previous {1, 2} and current
                // unread {2, 3} give changes {3}, and news then holds every message whose id is 3.
                // Building the HashSet once keeps the later Contains lookups cheap.
                var changes = new HashSet<int?>(ids.Except(previousIds));        // 個数を求めるため一旦計算
                var news =
                    from m in messages
                    where changes.Contains(m.id)
                    select m;

                var importants =
                    from m in news
                    where m.importance
                    select m;

                var personalchanges = new HashSet<string>(personalids.Except(previousPersonalIds));        // 個数を求めるため一旦計算
                var personalnews =
                    from m in messages
                    where personalchanges.Contains(m.perid)
                    select m;

                var personalimportants =
                    from m in personalnews
                    where m.importance
                    select m;

                // MyPage messages are tracked by MessageId, with no read-flag filter.
                var mypagechanges = new HashSet<string>(mypageids.Except(mypagePreviousId));
                var mypagenews =
                    from m in mypageMessages
                    where mypagechanges.Contains(m.MessageId)
                    select m;

                TotalInfoCount       = news.Count() + personalnews.Count() + mypagenews.Count();
                // Every new MyPage message is added to the important count as well as to the
                // total.
                ImportantInfoCount   = (importants.Count())
                                    + (personalimportants.Count())
                                    + (mypagenews.Count());     // サポートサイトの情報は全て重要扱い

                // バルーン表示
                var info = new BalloonInfo(news.Concat(personalnews),
                                                                               mypagenews);    // サポートサイトの情報は全て表示
                // The balloon is chosen from only the new delivery, personal and MyPage messages.
                BalloonMessage = info.Message;
                BalloonProductCode = info.Code;
                Icon = info.Icon;
            }
            finally
            {
                // Runs in finally, so the remembered IDs advance even when the counting above
                // throws. The ToArray calls materialize the lazy queries against the current
                // input.
                previousIds           = ids.ToArray();
                previousPersonalIds   = personalids.ToArray();
                mypagePreviousId      = mypageids.ToArray();
            }
        }
        public int TotalInfoCount { get; private set; }

        public int ImportantInfoCount { get; private set; }

        public int BalloonProductCode { get; private set; }

        public string BalloonMessage { get; private set; }

        /// <summary>
        /// Resets the counts and the balloon text and code. Icon and the remembered IDs are left as
        /// they are.
        /// </summary>
        public void Clear()
        {
            TotalInfoCount     = 0;
            ImportantInfoCount = 0;
            BalloonProductCode = 0;
            BalloonMessage     = null;
        }

        public ToolTipIcon Icon { get; private set; }
    }

    /// <summary>
    /// 子アプリケーションで利用する選択タブ情報ファイル
    /// </summary>
    [DataContract(Name = "TabSelect", Namespace = "")]
    class OutPorcessTabSelector
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        const string FileName = "Obtato.MessageCenter.TabSelect.xml";

        /// <summary>
        /// 指定されたプロダクトでタブ選択が必要な状態かどうかを判定する
        /// </summary>
        /// <param name="statupState">起動条件</param>
        /// <returns>プロダクトタブの選択が必要な時 true を返す</returns>
        public static bool IsRequireSelectTab(StartupState statupState)
        {
            // 全て選択中タブを 切り替える方向で動作
            return true;
        }

        /// <summary>
        /// タブ選択をイベントで通知する
        /// </summary>
        /// <param name="productCode">プロダクトコード</param>
        /// <param name="reason">起動理由</param>
        public static void SignalSelectTabEvent(int? productCode, StartupReason reason)
        {
            // 事前情報としてタブ選択情報をファイルにしておく
            try
            {
                // The selection file must be in place before the event is signalled. If writing it
                // fails for any reason, including a StartupReason missing from the mapping, the
                // method returns without signalling or logging.
                CreateTabSelectFile(productCode, reason);
            }
            catch
            {
                // Swallows the failure, so callers get no indication that the signal was not sent.
                return;
            }

            EventWaitHandle handle;
            try
            {
                // Opens the event only if another process in the same session has already created
                // it. Modify rights are enough to call Set. When the event does not exist, the
                // resulting exception is logged as error 61400/2004.
                handle = EventWaitHandle.OpenExisting("Local\\Obtato.MessageCenter.TabSelect",
                                                            EventWaitHandleRights.Modify);

                // シグナルが光らせるには開いて書き込み権限が必要→ O.K.
                if (handle != null)
                {
                    // シグナル状態に設定
                    handle.Set();

                    // 送信できました！みたいなトレース
                    string message = string.Format(Resources.L61400_10, productCode);
                    // Logs success with code 61400/10, formatting the product code into the
                    // resource message.
                    Log.Logger.Instance.Info(new Log.MaintenanceCode(61400, 10), message, null);
                }
            }
            catch
            {
                // クライアント（Obtato.Menu.exe）側がいなければ、シグナルは送れません
                Log.Logger.Instance.Error(new Log.MaintenanceCode(61400, 2004), Resources.L61400_2004, null);
            }
        }

        /// <summary>
        /// 起動の理由を本体で使用するタブ型へ変換する
        /// </summary>
        /// <param name="reason">起動理由</param>
        /// <returns></returns>
        static TabTypeEnums StartupReasonToTabTypeEnums(StartupReason reason)
        {
            // StartupReason.None, Service and Logon all map to no tab.
            Dictionary<StartupReason, TabTypeEnums> reason2Type = new Dictionary<StartupReason, TabTypeEnums>()
            {
                { StartupReason.None,        TabTypeEnums.None },
                { StartupReason.Service,     TabTypeEnums.None },
                { StartupReason.Logon,       TabTypeEnums.None },
                { StartupReason.Product,     TabTypeEnums.Product },
                { StartupReason.DataOpen,    TabTypeEnums.DataOpen },
                { StartupReason.SupportService, TabTypeEnums.SupportService },
                { StartupReason.Hidden,      TabTypeEnums.SaaS },               // 外部プロセスからHiddenで起動することがなく、且つSaaSしか非表示化していないので
                { StartupReason.DataOpen_OLRenkei, TabTypeEnums.Cloud },
                { StartupReason.DataOpen_Local,    TabTypeEnums.Local },
            };

            // The indexer throws KeyNotFoundException for any reason not listed above.
            return reason2Type[reason];
        }

        /// <summary>
        /// 引数で指定された起動条件を表す XML ファイルを出力する
        /// </summary>
        /// <param name="productCode">タブ選択が必要なプロダクトのコード</param>
        /// <param name="reason">起動の動機</param>
        static void CreateTabSelectFile(int? productCode, StartupReason reason)
        {
            // Builds the object that is serialized. ProductID may be null.
            OutPorcessTabSelector selectData = new OutPorcessTabSelector();
            selectData.ProductID = productCode;
            selectData.TabID     = StartupReasonToTabTypeEnums(reason);

            // パスを作る
            string path = String.Empty;
            try
            {
                // Uses the user-level TEMP variable. Only if reading it throws does the code fall
                // back to Path.GetTempPath.
                path = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User);
            }
            catch 
            {
                path = Path.GetTempPath();
            }

            // The file name is fixed, so each call overwrites the previous selection.
            path = Path.Combine(path, FileName);

            // 書き出す
            using (FileStream stream = new FileStream(path,
                                                      FileMode.Create,
                                                      FileAccess.Write,
                                                      FileShare.ReadWrite))
            {

                // The file gets a TabSelect root in an empty namespace, with ProductID written
                // before TabID. FileShare.ReadWrite lets the other process read the file while
                // this stream is open.
                DataContractSerializer serial = new DataContractSerializer(typeof(OutPorcessTabSelector));
                serial.WriteObject(stream, selectData);
                stream.Flush();
                stream.Close();
            }
        }

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        private OutPorcessTabSelector()
        {
        }

        /// <summary>
        /// プロダクト識別子を取得・設定する
        /// </summary>
        [DataMember(Order = 0, Name = "ProductID")]
        public int? ProductID { get; set; }

        /// <summary>
        /// 子アプリ起動後に選択されているタブを取得・設定する
        /// </summary>
        [DataMember(Order = 1, Name = "TabID")]
        public TabTypeEnums TabID { get; set; }
    }

    /// <summary>
    /// 本体の起動抑止クラス
    /// 
    /// 短時間に複数回の起動を抑制するため、一定期間 同一プロセスの起動を抑止する
    /// 
    /// Singleton
    /// </summary>
    sealed class ProcessStartLimitter
    {
        /// <summary>
        /// 同一プロセス起動抑止期間
        /// </summary>
        static readonly TimeSpan Duration = new TimeSpan(0, 0, 3);

        /// <summary>
        /// Singleton
        /// </summary>
        static ProcessStartLimitter instance;

        /// <summary>
        /// Created lazily on first access, with no locking.
        /// </summary>
        public static ProcessStartLimitter Instance
        {
            get
            {
                // The check and the creation are not synchronized, so concurrent first calls could
                // each construct an instance.
                if (instance == null)
                {
                    instance = new ProcessStartLimitter();
                }

                return instance;
            }
        }

        /// <summary>
        /// TimePoint情報をもつ Queue
        /// </summary>
        Queue<Item> queue = new Queue<Item>();

        /// <summary>
        /// プライベートコンストラクタ（Singletonガードのため）
        /// </summary>
        private ProcessStartLimitter()
        {
        }

        /// <summary>
        /// 指定の process start information を起動可能かを判定する
        /// </summary>
        /// <param name="info">プロセス起動情報</param>
        /// <returns>指定の Process start information で起動可能な場合 true を返す</returns>
        public bool CanStartProcess(ProcessStartInfo info)
        {
            // ファーストフェイズとして 期限切れ分を削除しておく
            DequeExpired();

            // Matches on FileName and Arguments. After the purge above, any surviving match was
            // created within the last 3 seconds.
            Item item = queue.FirstOrDefault(i => i.IsEqual(info));
            if (item == null)
            {
                // Only a first request is recorded. A blocked repeat adds nothing, so the window
                // runs from the first allowed launch. For example, a launch at 0 s is allowed, the
                // same request at 2 s is refused, and at 4 s the old entry has been purged, so a
                // new one is queued and the launch is allowed.
                queue.Enqueue(new Item(info));

                return true;
            }

            // A match that survived the purge is normally not expired, so this returns false and
            // the launch is refused.
            return item.IsExpired();
        }

        /// <summary>
        /// 期限切れの Item を削除する
        /// </summary>
        private void DequeExpired()
        {
            // Entries are queued in creation order, so the scan stops at the first unexpired entry
            // and later ones are left in place.
            while (queue.Count > 0)
            {
                if (!queue.Peek().IsExpired())
                {
                    break;
                }

                queue.Dequeue();
            }
        }

        /// <summary>
        /// 評価対象情報
        /// </summary>
        class Item
        {
            /// <summary>
            /// 既定のコンストラクタ
            /// </summary>
            /// <param name="info">プロセス起動情報</param>
            public Item(ProcessStartInfo info)
            {
                // Records the request and the current UTC time, which is the start of the 3-second
                // block.
                this.FileName    = info.FileName;
                this.Arguments   = info.Arguments;
                this.CreateTime  = DateTimeOffset.UtcNow;
            }

            /// <summary>
            /// 起動対象ファイル名を取得する
            /// </summary>
            public string FileName { get; private set; }

            /// <summary>
            /// 起動引数を取得する
            /// </summary>
            public string Arguments { get; private set; }

            /// <summary>
            /// クエリ発行時刻を取得する
            /// </summary>
            public DateTimeOffset CreateTime { get; private set; }

            /// <summary>
            /// 指定の問い合わせ情報 と比較する
            /// </summary>
            /// <param name="info">比較対象の起動情報情報</param>
            /// <returns>同一の情報なら true を返す</returns>
            public bool IsEqual(ProcessStartInfo info)
            {
                // Uses an exact, case-sensitive string comparison.
                return this.FileName == info.FileName &&
                       this.Arguments == info.Arguments;
            }

            /// <summary>
            /// 期限切れかどうかを判定する
            /// </summary>
            /// <returns>期限切れなら true を返す</returns>
            public bool IsExpired()
            {
                // Expired means more than 3 seconds old, or created in the future, which covers a
                // clock that moved backwards.
                TimeSpan timeSpan = DateTimeOffset.UtcNow - this.CreateTime;

                // 現在時刻はあくまで製品を起動する直前の時刻 であることに注意
                return ProcessStartLimitter.Duration < timeSpan ||
                       TimeSpan.Zero > timeSpan;
            }
        }
    }
}
