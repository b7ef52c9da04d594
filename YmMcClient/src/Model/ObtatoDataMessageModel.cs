/*
 * Keeps an in-memory cache of comment threads fetched from the Drive API, keyed by the string
 * "serviceType:serviceKey", along with one error entry shown when a fetch or post fails. Refresh,
 * RefreshDiffMessage and PostMessage take the token and user id from AppModel, call
 * ObtatoDriveApi, deserialize the JSON body into BodyInfo, and merge it through UpdateMessageInfo
 * into the DataMessage dictionary. Each value in that dictionary is a DataMessageDetailList that
 * also tracks read state. Those three entry points first clear the error flag, and
 * SetupErrorMessage keeps only the first error until the next clear; GetErrorMessage then exposes
 * it per key. Read receipts are queued to DataMessageReadSender, which sends them on its own
 * thread.
 */
namespace Obtato.MessageCenter.Client.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Obtato.CommonApp.CCProxy.Communication.Communicate;
    using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
    using Obtato.Drive.OLRenkei.Interface.DTO;
    using Obtato.MessageCenter.Client.Log;
    using Obtato.MessageCenter.Client.OLRenkei;
    using Obtato.MessageCenter.Client.Properties;

    /// <summary>
    /// メッセージモデル
    /// </summary>
    public class ObtatoDataMessageModel
    {
        /// <summary>
        /// 象限通知API StatusCode OKコード
        /// </summary>
        public static readonly int ObtatoDriveApi_StatusCode_OK = 200;

        /// <summary>
        /// 固定　エラーメッセージ
        /// </summary>
        public static readonly Guid ErrorMessageId = new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");

        /// <summary>
        /// 取得メッセージ
        /// </summary>
        private DataMessage messages;

        /// <summary>
        /// エラー通知メッセージ
        /// </summary>
        private DataMessageDetail errorMessage;

        /// <summary>
        /// エラーフラグ
        /// </summary>
        private bool hasError;

        /// <summary>
        /// エラー通知メッセージのコメントキー
        /// </summary>
        private string errorCommentKey;

        /// <summary>
        /// エラー種別
        /// </summary>
        private enum ErrorType
        {
            /// <summary>象限通知からの取得エラー</summary>
            GetError,

            /// <summary>象限通知への送信エラー</summary>
            SendError,
        }

        /// <summary>
        /// データ通信を扱うモデルの初期化を行います。
        /// </summary>
        public ObtatoDataMessageModel()
        {
            // Starts empty. Entries appear lazily through GetMessages or through merged responses,
            // so a key exists once anything has asked for it.
            messages = new DataMessage();
        }

        /// <summary>
        /// 引数のコメントキーのメッセージ一覧を返却します。
        /// </summary>
        /// <param name="commentKey">メッセージ一覧のキー</param>
        /// <returns>ヒットしたメッセージ一覧</returns>
        /// <remarks>存在しない場合は空のリストを返却します。</remarks>
        public DataMessageDetailList GetMessages(string commentKey)
        {
            // A miss inserts a new empty list and returns it, so even a plain lookup adds a key.
            // Callers get back the stored list object itself, which is how
            // UpdateDataMessageDetail, UpdateKidokuInfo and SendMessageRead change cached state in
            // place.
            if (!this.messages.ContainsKey(commentKey))
            {
                this.messages[commentKey] = new DataMessageDetailList();
            }
            return this.messages[commentKey];
        }

        /// <summary>
        /// 全メッセージ受信要求のフラグを取得設定します。
        /// </summary>
        public bool IsRefreshAll { get; set; }

        /// <summary>
        /// メッセージを最新の状態にし、このクラスの持つDataMessageを更新します。
        /// </summary>
        public void Refresh()
        {
            // The error flag is reset before every refresh, so GetErrorMessage afterward reports
            // only a failure from this call.
            ClearErrorMessage();

            // Being offline or logged out returns silently without recording an error.
            // PostMessage, by contrast, records an offline send as an error.
            if (!OnlineStatusWatcher.Instance.IsOnline)
            {
                return;
            }

            if (!AppModel.Singleton.IsLoggedIn)
            {
                return;
            }

            var token = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;
            var obtatoId = AppModel.Singleton.LoginInfo.ObtatoId;

            // IsRefreshAll selects a full reload that replaces the whole cache; otherwise only
            // changes are merged into it.
            if (this.IsRefreshAll)
            {
                this.UpdateAllMessage(token, obtatoId);
                // The flag is reset even when the full fetch failed, because UpdateAllMessage
                // catches its own exceptions, so the next Refresh fetches only the diff.
                this.IsRefreshAll = false;
                return;
            }

            this.UpdateDiffMessage(token, obtatoId);
        }

        /// <summary>
        /// 整形済みメッセージを象限通知CENと同期します。
        /// </summary>
        /// <param name="serviceType">象限通知システム名</param>
        /// <param name="serviceKey">システム内XPath</param>
        /// <param name="message">整形済みメッセージ</param>
        public void PostMessage(string serviceType, string serviceKey, FormedMessage message)
        {
            // Clearing first means this call reports only its own send or reload failure.
            ClearErrorMessage();

            // Login is checked before the online state here, so a logged-out user gets no error
            // even when offline.
            if (!AppModel.Singleton.IsLoggedIn)
            {
                return;
            }

            var token = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;
            var obtatoId = AppModel.Singleton.LoginInfo.ObtatoId;

            if (!OnlineStatusWatcher.Instance.IsOnline)
            {
                // An offline send records a SendError scoped to this thread's key, with the unsent
                // text inside the error message. It then returns without queuing the text for a
                // later retry.
                var commentKeyOffline = string.Format("{0}:{1}", serviceType, serviceKey);
                this.SetupErrorMessage(ErrorType.SendError, commentKeyOffline, obtatoId, (string)message);
                return;
            }

            try
            {
                // The cast uses FormedMessage's explicit conversion to string. A status other than
                // 200 is turned into an exception, so it reaches the same catch as a transport
                // failure.
                var response = ObtatoDriveApi.SendComment(token, serviceType, serviceKey, (string)message);
                if (response.HeaderInfo.StatusCode != ObtatoDriveApi_StatusCode_OK)
                {
                    throw new Exception(
                        string.Format(
                            "ObtatoDriveApi.SendComment {0}",
                            GetObtatoDriveApiErrorString(response.HeaderInfo)));
                }
            }
            catch (Exception ex)
            {
                // The SendError is scoped to this thread's key. Because only the first error of a
                // call is kept, it survives even if the thread reload that follows also fails.
                var commentKey = string.Format("{0}:{1}", serviceType, serviceKey);
                this.SetupErrorMessage(ErrorType.SendError, commentKey, obtatoId, (string)message);
                Logger.Instance.Error(new MaintenanceCode(1000, 100), "メッセージ登録エラー", ex);
            }

            // Runs after a successful send and after a failed one alike, so the thread is always
            // reloaded from the server. Its true or false result is ignored here.
            this.UpdateThreadDiffMessage(token, obtatoId, serviceType, serviceKey);
        }

        /// <summary>
        /// 指定コメントを読了したことを象限通知CENへ登録します。
        /// </summary>
        /// <param name="serviceType">象限通知システム名</param>
        /// <param name="serviceKey">システム内XPath</param>
        public void SendMessageRead(string serviceType, string serviceKey)
        {
            // This method doesn't clear the error flag, so an error left by an earlier call stays
            // visible through GetErrorMessage.
            if (!OnlineStatusWatcher.Instance.IsOnline)
            {
                return;
            }

            if (!AppModel.Singleton.IsLoggedIn)
            {
                return;
            }

            var token = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;

            var commentKey = string.Format("{0}:{1}", serviceType, serviceKey);
            // For an unknown key, GetMessages creates an empty list, which then fails the Count
            // check below, so nothing is sent.
            var comment = this.GetMessages(commentKey);

            // A receipt is sent only for a non-empty thread that IsAlreadyRead reports as unread.
            // For example, comments dated 3/1 and 3/5 with LastReadDateTime 3/2 include a newer
            // comment, so a receipt carrying 3/5 is queued.
            if (comment.Count > 0 && !comment.IsAlreadyRead)
            {
                var info = new KidokuSendInfo();
                info.token = token;
                info.serviceType = serviceType;
                info.serviceKey = serviceKey;
                // The newest comment date in the thread becomes the read position sent with the
                // receipt, whatever order the list is in.
                info.lastCommentDateTime = comment.Max(x => x.Date);

                // The send runs on DataMessageReadSender's worker thread; this call returns
                // without waiting for the server.
                DataMessageReadSender.Singleton.Start(info);

                // Local state is marked read right after queuing, before the server answers, and a
                // later send failure is only logged and doesn't undo it. The setter sets
                // LastReadDateTime to the same maximum date and clears the later-look flag.
                comment.IsAlreadyRead = true;
            }
        }

        /// <summary>
        /// 指定コメントの差分を象限通知CENから取得して更新します
        /// </summary>
        /// <param name="serviceType">象限通知システム名</param>
        /// <param name="serviceKey">システム内xpath</param>
        /// <returns>更新の有無</returns>
        /// <remarks>象限通知システム名、システム内Xpathはコメントを範囲する階層を選択する際に指定するキー。</remarks>
        public bool RefreshDiffMessage(string serviceType, string serviceKey)
        {
            // Clearing the error flag here means the return value and GetErrorMessage both
            // describe this call alone.
            ClearErrorMessage();

            // Offline and logged-out return false without recording an error, the same result as a
            // successful call that found nothing new.
            if (!OnlineStatusWatcher.Instance.IsOnline)
            {
                return false;
            }

            if (!AppModel.Singleton.IsLoggedIn)
            {
                return false;
            }

            var token = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;
            var obtatoId = AppModel.Singleton.LoginInfo.ObtatoId;

            // The thread reload does the work; this method only adds the online and login gates
            // and reads credentials.
            return this.UpdateThreadDiffMessage(token, obtatoId, serviceType, serviceKey);
        }

        /// <summary>
        /// すべてのコメントを象限通知CENから取得して更新します
        /// </summary>
        /// <param name="token">象限通知ツールアクセストークン</param>
        /// <param name="myObtatoId">ユーザのYID</param>
        private void UpdateAllMessage(string token, string myObtatoId)
        {
            try
            {
                // Fetches every comment and read state the user can see, rather than changes since
                // the last call.
                var response = ObtatoDriveApi.GetAllComment(token);
                if (response.HeaderInfo.StatusCode != ObtatoDriveApi_StatusCode_OK)
                {
                    throw new Exception(
                        string.Format(
                            "ObtatoDriveApi.GetAllComment {0}",
                            GetObtatoDriveApiErrorString(response.HeaderInfo)));
                }

                // The cache is cleared only after the status check and the JSON parse have passed,
                // so a failed request or malformed body leaves the previous messages in place.
                var info = Common.JsonDeserialize<BodyInfo>(response.BodyInfo);
                this.messages.Clear();
                this.UpdateMessageInfo(myObtatoId, info);
            }
            catch (Exception ex)
            {
                // An empty comment key makes this a global error, which GetErrorMessage returns
                // for every thread key.
                this.SetupErrorMessage(ErrorType.GetError, string.Empty, myObtatoId, string.Empty);
                Logger.Instance.Error(new MaintenanceCode(1000, 110), "メッセージ取得エラー（全件）", ex);
            }
        }

        /// <summary>
        /// すべてのコメントの差分を象限通知CENから取得して更新します
        /// </summary>
        /// <param name="token">象限通知ツールアクセストークン</param>
        /// <param name="myObtatoId">ユーザのYID</param>
        private void UpdateDiffMessage(string token, string myObtatoId)
        {
            try
            {
                // Fetches only what changed on the server, for all threads at once.
                var response = ObtatoDriveApi.GetSabunComment(token);
                if (response.HeaderInfo.StatusCode != ObtatoDriveApi_StatusCode_OK)
                {
                    throw new Exception(
                        string.Format(
                            "ObtatoDriveApi.GetSabunComment {0}",
                            GetObtatoDriveApiErrorString(response.HeaderInfo)));
                }

                var info = Common.JsonDeserialize<BodyInfo>(response.BodyInfo);
                // The diff is merged without clearing, so threads missing from the response keep
                // their cached comments and read state.
                this.UpdateMessageInfo(myObtatoId, info);
            }
            catch (Exception ex)
            {
                // As with the full fetch, the error key is empty, so the failure is shown in
                // whichever thread is asked about.
                this.SetupErrorMessage(ErrorType.GetError, string.Empty, myObtatoId, string.Empty);
                Logger.Instance.Error(new MaintenanceCode(1000, 120), "メッセージ取得エラー（全差分）", ex);
            }
        }

        /// <summary>
        /// 指定システム内の指定象限の配下のコメントの差分を象限通知CENから取得して更新します
        /// </summary>
        /// <param name="token">象限通知ツールアクセストークン</param>
        /// <param name="myObtatoId">ユーザのYID</param>
        /// <param name="serviceType">象限通知システム名</param>
        /// <param name="serviceKey">システム内Xpath</param>
        /// <returns>更新の有無</returns>
        private bool UpdateThreadDiffMessage(string token, string myObtatoId, string serviceType, string serviceKey)
        {
            try
            {
                // Fetches changes for one thread only, identified by the system name and key.
                var response = ObtatoDriveApi.GetThreadComment(token, serviceType, serviceKey);
                if (response.HeaderInfo.StatusCode != ObtatoDriveApi_StatusCode_OK)
                {
                    throw new Exception(
                        string.Format(
                            "ObtatoDriveApi.GetThreadComment {0}",
                            GetObtatoDriveApiErrorString(response.HeaderInfo)));
                }

                var info = Common.JsonDeserialize<BodyInfo>(response.BodyInfo);
                // Merging goes through the same path as the other fetches, so a thread response
                // can still update read state as well as comments.
                this.UpdateMessageInfo(myObtatoId, info);

                // Returns true when the response held at least one comment; read-state entries
                // alone count as no update. Any failure along the way falls into the catch and
                // returns false.
                return info.CommentInfo.Count > 0;
            }
            catch (Exception ex)
            {
                var commentKey = string.Format("{0}:{1}", serviceType, serviceKey);
                // This error is scoped to the thread key, so GetErrorMessage returns it only for
                // this thread and null for others.
                this.SetupErrorMessage(ErrorType.GetError, commentKey, myObtatoId, string.Empty);
                Logger.Instance.Error(new MaintenanceCode(1000, 130), "メッセージ取得エラー（差分）", ex);
            }

            return false;
        }

        /// <summary>
        /// ダミーメッセージを作成します。
        /// </summary>
        /// <param name="fileId">データID</param>
        /// <remarks>デバッグ専用</remarks>
        public void CreateDummyData(string fileId)
        {
            // The user's id is needed so that DataMessageDetail can compute OwnFlg; the dummy
            // comments below set no ObtatoId of their own.
            var myObtatoId = AppModel.Singleton.LoginInfo.ObtatoId;

            var comments = new DataMessageDetailList();

            comments.Add(new DataMessageDetail(new resCommentInfo()
            {
                CommentId = Guid.NewGuid(),
                CommentDateTime = new DateTime(2016, 3, 1),
                GroupName = "見本商事株式会社",
                UserName = "試験 太郎",
                CommentText = "購入の仕訳について確認をお願い致します。本日は終日外出しているため、回答頂いた内容は明日の確認になると思います。"
            }, myObtatoId));

            comments.Add(new DataMessageDetail(new resCommentInfo()
            {
                CommentId = Guid.NewGuid(),
                CommentDateTime = new DateTime(2016, 3, 5),
                GroupName = "見本商事株式会社",
                UserName = "試験 太郎",
                CommentText = "修正致しました。"
            }, myObtatoId));

            comments.Add(new DataMessageDetail(new resCommentInfo()
            {
                CommentId = Guid.NewGuid(),
                CommentDateTime = new DateTime(2016, 3, 6),
                GroupName = "見本会計事務所",
                UserName = "試験 次郎",
                CommentText = "OKです。"
            }, myObtatoId));

            // The comments are added out of date order (3/1, 3/5, 3/6, 3/2). The list keeps
            // insertion order, while read-state checks use the maximum date, so the order doesn't
            // affect them.
            comments.Add(new DataMessageDetail(new resCommentInfo()
            {
                CommentId = Guid.NewGuid(),
                CommentDateTime = new DateTime(2016, 3, 2),
                GroupName = "見本会計事務所",
                UserName = "試験 次郎",
                CommentText = "確認致しました。貸方、借方が逆になっています。"
            }, myObtatoId));

            foreach (var c in comments)
            {
                // All four go into the thread keyed "OLRenkei:" followed by fileId. Each comment
                // has a fresh Guid, so every call adds four more entries instead of replacing the
                // earlier ones.
                this.UpdateDataMessageDetail("OLRenkei", fileId, c);
            }
        }

        /// <summary>
        /// 取得情報からメッセージ情報を更新します
        /// </summary>
        /// <param name="myObtatoId">ユーザのYID</param>
        /// <param name="info">メッセージ情報</param>
        private void UpdateMessageInfo(string myObtatoId, BodyInfo info)
        {
            // Comments are merged before read states, so a read state lands on the list that
            // already holds that thread's new comments. A read state for a thread with no comments
            // creates an empty list for it.
            foreach (var c in info.CommentInfo)
            {
                var message = new DataMessageDetail(c, myObtatoId);
                // The key comes from each comment's own ServiceType and ServiceKey, so one
                // response can update many threads.
                this.UpdateDataMessageDetail(c.ServiceType, c.ServiceKey, message);
            }

            foreach (var k in info.KidokuInfo)
            {
                this.UpdateKidokuInfo(k.ServiceType, k.ServiceKey, k);
            }
        }

        /// <summary>
        /// 取得情報からメッセージ情報を更新します
        /// </summary>
        /// <param name="serviceType">システム名</param>
        /// <param name="serviceKey">システム内XPATH</param>
        /// <param name="message">データメッセージ</param>
        private void UpdateDataMessageDetail(string serviceType, string serviceKey, DataMessageDetail message)
        {
            var commentKey = string.Format("{0}:{1}", serviceType, serviceKey);
            var comments = this.GetMessages(commentKey);

            // Any cached comment with the same Id is removed before the new one is appended, so an
            // updated comment moves to the end. For example, [A, B, C] receiving a new B becomes
            // [A, C, B].
            comments.RemoveAll(x => x.Id == message.Id);
            comments.Add(message);
            this.messages[commentKey] = comments;
        }

        /// <summary>
        /// 取得情報から読了情報を更新します
        /// </summary>
        /// <param name="serviceType">システム名</param>
        /// <param name="serviceKey">システム内XPATH</param>
        /// <param name="info">メッセージ情報</param>
        private void UpdateKidokuInfo(string serviceType, string serviceKey, resKidokuInfo info)
        {
            var commentKey = string.Format("{0}:{1}", serviceType, serviceKey); 
            var comments = this.GetMessages(commentKey);

            // The server's read state overwrites the local one, including a read mark that
            // SendMessageRead set ahead of the server's answer.
            comments.LastReadDateTime = info.LastReadDateTime;
            comments.LaterLookFlg = info.LaterLookFlg;
            this.messages[commentKey] = comments;
        }

        /// <summary>
        /// Obtato Drive API エラー文字列取得
        /// </summary>
        /// <param name="info">象限通知CENレスポンスヘッダ</param>
        /// <returns>エラー文字列</returns>
        public static string GetObtatoDriveApiErrorString(HeaderInfo info)
        {
            // Produces text such as "StatusCode(500) ResultCode(...) ResultMessage:..." for
            // exception messages. It reads info.ResultInfo directly, so that object must be
            // present.
            return string.Format(
                            "StatusCode({0}) ResultCode({1}) ResultMessage:{2}",
                            info.StatusCode,
                            info.ResultInfo.ResultCode,
                            info.ResultInfo.ResultMessage);
        }

        /// <summary>
        /// メッセージ受信処理が失敗した場合のエラーメッセージを設定します
        /// </summary>
        /// <param name="type">メッセージ受信処理</param>
        /// <param name="commentKey">コメントキー</param>
        /// <param name="myObtatoId">ユーザのYID</param>
        /// <param name="message">送信メッセージ</param>
        private void SetupErrorMessage(ErrorType type, string commentKey, string myObtatoId, string message)
        {
            // The first error wins. Once set, later errors are dropped until ClearErrorMessage
            // runs at the start of the next public call. For example, a failed SendComment
            // followed by a failed thread reload keeps the SendError that contains the user's
            // text.
            if (hasError)
            {
                return;
            }

            hasError = true;
            // An empty key stored here makes the error global in GetErrorMessage.
            errorCommentKey = commentKey;

            var comment = new resCommentInfo();
            // Every error entry shares the fixed ErrorMessageId and is stamped with the current
            // local time.
            comment.CommentId = ErrorMessageId;
            comment.CommentDateTime = DateTime.Now;
            comment.GroupName = string.Empty;
            comment.UserName = string.Empty;
            // ObtatoId is set to the user's own id, so DataMessageDetail marks the entry with
            // OwnFlg true and shows it under the own-user label.
            comment.ObtatoId = myObtatoId;

            if (type == ErrorType.GetError)
            {
                comment.CommentText = Resources.MSG_C001;
            }
            else if (type == ErrorType.SendError)
            {
                // The unsent text is passed as argument 0 to the MSG_C002 format string.
                comment.CommentText = string.Format(Resources.MSG_C002, message);
            }

            // The entry is held only in errorMessage and is never added to the messages
            // dictionary.
            errorMessage = new DataMessageDetail(comment, myObtatoId);
        }

        /// <summary>
        /// エラー情報をクリアします
        /// </summary>
        private void ClearErrorMessage()
        {
            // Only the flag is reset. errorMessage and errorCommentKey keep their old values, but
            // they can't be reached because GetErrorMessage checks the flag first.
            hasError = false;
        }

        /// <summary>
        /// 引数のコメントキーのエラー情報を返却します。
        /// </summary>
        /// <param name="commentKey">コメントキー</param>
        /// <returns>引数のコメントキーに対するエラー情報、エラーではない、もしくはコメントキーが異なる場合はnull</returns>
        public DataMessageDetail GetErrorMessage(string commentKey)
        {
            if (!hasError)
            {
                return null;
            }

            // A null or empty key means a global error that matches every thread; otherwise only
            // an exact match counts. For example, an error for "OLRenkei:a" gives null when asked
            // for "OLRenkei:b".
            if (string.IsNullOrEmpty(this.errorCommentKey) || this.errorCommentKey == commentKey)
            {
                return errorMessage;
            }

            return null;
        }
    }

    /// <summary>
    /// 種別別のメッセージ一覧のディクショナリ
    /// </summary>
    public class DataMessage : Dictionary<string, DataMessageDetailList>
    {
        /// <summary>
        /// 象限通知CENから受信したメッセージデータ一覧クラスの初期化を行います。
        /// </summary>
        public DataMessage()
        {
        }
    }

    /// <summary>
    /// メッセージリスト
    /// </summary>
    public class DataMessageDetailList : List<DataMessageDetail>
    {
        /// <summary>
        /// LaterLookFlg is held as a string. Only "1" marks the thread as to be looked at later,
        /// and any other value counts as not set.
        /// </summary>
        private static readonly string LaterLookFlg_FALSE = "0";
        private static readonly string LaterLookFlg_TRUE = "1";

        /// <summary>
        /// 象限通知CENから取得したメッセージ一覧データクラスの初期化を行います。
        /// </summary>
        public DataMessageDetailList()
        {
            // Using MinValue as the read position makes every dated comment count as new until
            // read state arrives from the server.
            LastReadDateTime = DateTime.MinValue;
            LaterLookFlg = LaterLookFlg_FALSE;
        }

        /// <summary>
        /// 読了済みであれば真を返却します。
        /// </summary>
        /// <returns>
        /// <para>読了済み 真</para>
        /// <para>未読了　偽</para>
        /// </returns>
        public bool IsAlreadyRead
        {
            get
            {
                // An empty thread counts as read, so SendMessageRead never sends a receipt for it.
                if (this.Count <= 0)
                {
                    return true;
                }

                // The later-look flag forces unread even when no comment is newer than the read
                // position.
                if (this.LaterLookFlg == LaterLookFlg_TRUE)
                {
                    return false;
                }

                // Otherwise, the thread is unread only if some comment is newer. For example,
                // LastReadDateTime 3/5 with comments dated 3/1 and 3/6 is unread because 3/6 is
                // later than 3/5.
                return !IsNewMessage();
            }

            set
            {
                if (value)
                {
                    // Enumerable.Max throws InvalidOperationException on an empty list, so setting
                    // true needs at least one comment; SendMessageRead checks Count first.
                    this.LastReadDateTime = this.Max(x => x.Date);
                    this.LaterLookFlg = LaterLookFlg_FALSE;
                }
                else
                {
                    // Setting false both resets the read position and raises the later-look flag,
                    // so the getter reports unread even if no comment is newer.
                    this.LastReadDateTime = DateTime.MinValue;
                    this.LaterLookFlg = LaterLookFlg_TRUE;
                }
            }
        }

        /// <summary>
        /// 最終読了日時より新しいメッセージが存在すれば真を返却します。
        /// </summary>
        /// <returns>
        /// <para>存在 真</para>
        /// <para>非存在 偽</para>
        /// </returns>
        private bool IsNewMessage()
        {
            // The comparison is strict, so a comment dated exactly at LastReadDateTime counts as
            // read.
            return this.Exists(x => x.Date > this.LastReadDateTime);
        }

        /// <summary>
        /// 最終読了日時を設定取得します。
        /// </summary>
        public DateTime LastReadDateTime { get; set; }

        /// <summary>
        /// 後で読むフラグを設定取得します。
        /// </summary>
        public string LaterLookFlg { get; set; }
    }

    /// <summary>
    /// メッセージ表現用データバインド用クラス
    /// </summary>
    public class DataMessageDetail : INotifyPropertyChanged
    {
        /// <summary>
        /// 象限通知CENコメント情報
        /// </summary>
        private resCommentInfo commentInfo;

        /// <summary>
        /// データバインド用の初期化を行います。
        /// </summary>
        /// <param name="comment">表示データ</param>
        /// <param name="myObtatoId">ユーザのYID</param>
        public DataMessageDetail(resCommentInfo comment, string myObtatoId)
        {
            // The comment record is kept as given, and every getter below falls back to an empty
            // value when it is null.
            commentInfo = comment;

            // Plain string equality is ordinal and case-sensitive. When commentInfo is null,
            // ObtatoId returns an empty string.
            if (ObtatoId == myObtatoId)
            {
                OwnFlg = true;
            }
            else
            {
                OwnFlg = false;
            }

            // Own comments get a fixed label, while others show the group and user names joined by
            // a full-width space. The value is computed once here and is not recomputed later.
            this.DispUserName = OwnFlg ? "あなた" : string.Format("{0}　{1}", GroupName, UserName);

            OnPropertyChanged("DateString");
            OnPropertyChanged("CommentText");
            OnPropertyChanged("OwnFlg");
            OnPropertyChanged("DispUserName");
        }

        /// <summary>
        /// 象限通知CENコメントIDを取得します。
        /// </summary>
        public Guid Id
        {
            get
            {
                // A null record yields Guid.Empty, so UpdateDataMessageDetail would treat all such
                // entries as having the same Id.
                if (commentInfo == null)
                {
                    return Guid.Empty;
                }

                return commentInfo.CommentId;
            }
        }

        /// <summary>
        /// コメント登録日時を取得します。
        /// </summary>
        public DateTime Date
        {
            get
            {
                if (commentInfo == null)
                {
                    // A null record yields MinValue, which never counts as newer than any read
                    // position.
                    return DateTime.MinValue;
                }

                return commentInfo.CommentDateTime;
            }
        }

        /// <summary>
        /// コメント登録日時を取得します。
        /// </summary>
        public string DateString
        {
            get
            {
                // In a custom .NET format, "/" is the current culture's date separator, so output
                // such as 2016/03/05 00:00:00 can use other separators under other cultures.
                return this.Date.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 会社名を取得します。
        /// </summary>
        public string GroupName
        {
            get
            {
                if (commentInfo == null)
                {
                    return string.Empty;
                }

                return commentInfo.GroupName;
            }
        }

        /// <summary>
        /// 担当者名を取得します。
        /// </summary>
        public string UserName
        {
            get
            {
                if (commentInfo == null)
                {
                    return string.Empty;
                }

                return commentInfo.UserName;
            }
        }

        /// <summary>
        /// コメントを登録したユーザのYID
        /// </summary>
        public string ObtatoId
        {
            get
            {
                if (commentInfo == null)
                {
                    return string.Empty;
                }

                return commentInfo.ObtatoId;
            }
        }

        /// <summary>
        /// 投稿内容を取得します。
        /// </summary>
        public string CommentText
        {
            get
            {
                if (commentInfo == null)
                {
                    return string.Empty;
                }

                return commentInfo.CommentText;
            }
        }

        /// <summary>
        /// コメントを登録したユーザが閲覧ユーザと同じであれば真を返却します。
        /// </summary>
        /// <remarks>
        /// <para>yidの比較は大文字小文字を区別する。</para>
        /// <para>yidの表記が大文字小文字で異なる場合は別のユーザとして扱う</para>
        /// </remarks>
        public bool OwnFlg { get; private set; }

        /// <summary>
        /// バインド用の情報を取得します。
        /// </summary>
        public string DispUserName { get; private set; }

        /// <summary>
        /// PropertyChangedイベントハンドラ
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedイベントを呼出ます。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// 象限通知CEN既読送信情報クラス
    /// </summary>
    internal sealed class KidokuSendInfo
    {
        /// <summary>
        /// 象限通知ツールアクセストークン
        /// </summary>
        public string token;

        /// <summary>
        /// 象限通知システム名
        /// </summary>
        public string serviceType;
        
        /// <summary>
        /// システム内XPATH
        /// </summary>
        public string serviceKey;

        /// <summary>
        /// 読了済みの最新コメント日時
        /// </summary>
        public DateTime lastCommentDateTime;
    }

    /// <summary>
    /// 象限通知CEN既読送信クラス
    /// </summary>
    internal sealed class DataMessageReadSender
    {
        /// <summary>
        /// One lock guards both the creation of the singleton and every access to the queue.
        /// </summary>
        private static object lockObj = new object();

        private static DataMessageReadSender instance;
        private System.Threading.Thread thread;
        private Queue<KidokuSendInfo> queue;

        /// <summary>
        /// シングルトンインスタンスを設定取得します。
        /// </summary>
        public static DataMessageReadSender Singleton
        {
            get
            {
                lock (lockObj)
                {
                    // The instance is created lazily on first access, under the lock, so only one
                    // is ever built.
                    return instance ?? (instance = new DataMessageReadSender());
                }
            }
        }

        /// <summary>
        /// 象限通知CENへメッセージを送信するキュークラスの初期化を行います。
        /// </summary>
        private DataMessageReadSender()
        {
            this.queue = new Queue<KidokuSendInfo>();
        }

        /// <summary>
        /// 送信タスクを開始します。
        /// </summary>
        /// <param name="info">送信情報</param>
        public void Start(KidokuSendInfo info)
        {
            lock (lockObj)
            {
                // The enqueue is locked because the worker thread dequeues from the same queue
                // concurrently.
                this.queue.Enqueue(info);
            }

            // A new worker starts only when none is running; a live worker picks up the new item
            // on its next pass through the loop.
            if (this.thread == null || !this.thread.IsAlive)
            {
                // A Thread created with default settings is a foreground thread, so the process
                // keeps running until the queue is drained.
                this.thread = new System.Threading.Thread(() => Task());
                this.thread.Start();
            }
        }

        /// <summary>
        /// 送信タスクを行います。
        /// </summary>
        private void Task()
        {
            try
            {
                while (true)
                {
                    KidokuSendInfo info;
                    lock (lockObj)
                    {
                        // The worker exits as soon as it finds the queue empty, and the next Start
                        // call launches a new one.
                        if (this.queue.Count <= 0)
                        {
                            break;
                        }

                        // The item is taken inside the lock, but the network call below runs
                        // outside it, so Start isn't blocked while a receipt is being sent.
                        info = this.queue.Dequeue();
                    }

                    var response = ObtatoDriveApi.SendKidoku(
                            info.token,
                            info.serviceType,
                            info.serviceKey,
                            info.lastCommentDateTime);

                    // A status other than 200 is turned into an exception, the same way the
                    // model's other API calls handle it.
                    if (response.HeaderInfo.StatusCode != ObtatoDataMessageModel.ObtatoDriveApi_StatusCode_OK)
                    {
                        throw new Exception(
                            string.Format(
                                    "ObtatoDriveApi.SendKidoku {0}",
                                    ObtatoDataMessageModel
                                            .GetObtatoDriveApiErrorString(response.HeaderInfo)));
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the loop, so one failed receipt ends the worker. That
                // item is dropped, and any items still queued wait for the next Start call.
                Logger.Instance.Error(new MaintenanceCode(1000, 140), "メッセージ既読送信エラー", ex);
            }
        }
    }
}
