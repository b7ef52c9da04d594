/*
 * Keeps a per-user XML list of pending feedback uploads under the roaming application-data folder.
 * The six-argument Save resolves a user ID from shared memory, asking the user and then polling
 * for about ten seconds if it is missing. It then appends one upload entry to the passed-in data
 * and rewrites the whole file. Load returns the file's contents, creating the file with an empty
 * list when it is absent, and the one-argument Save writes a data set back unchanged. Begin and
 * End bracket an update with a named mutex, which is visible to other processes as well.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    public static class SmartFeedback
    {
        /// <summary>
        /// The folder is joined to the roaming application-data path by plain concatenation; Load,
        /// both Save overloads and GetUpdateDatetime all combine it with FileName, so changing
        /// either moves every read and write together.
        /// </summary>
        private static string FilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Obtato\\MessageCenter";
        private static string FileName = "SmartFeedback.xml";

        /// <summary>
        /// 共有メモリから取得したユーザーIDをもとにSmartFeedback.xmlファイルに輸送する
        /// </summary>
        /// <param name="loadedData">SmartFeedback.xmlから読み込んだデータ</param>
        /// <param name="parent">親ハンドル</param>
        /// <param name="jsonDataPath">学習データのフルパス</param>
        /// <param name="feedbackPath">推論フィードバックファイルのフルパス</param>
        /// <param name="rulePath">ルール推論ファイルのフルパス</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        /// <returns>SmartFeedbackResult</returns>
        public static SmartFeedbackResult Save(SmartFeedbackData loadedData, IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
        {
            // Every failure leaves as a DTSmartException: ones thrown inside keep their code and
            // message, and any other exception becomes code 0 with its own message.
            try
            {
                //共有メモリからユーザーIDを取得する
                UserIDInfo userIdInfo = new UserIDInfo();
                using (var mmf = new MMFManager(Resources.MMFNameUserID))
                {
                    mmf.Setup<UserIDInfo>();
                    mmf.Open();
                    userIdInfo = mmf.Read<UserIDInfo>();
                }

                //ルール修正が登録なしの場合ユーザーIDを取ることができない
                if (string.IsNullOrEmpty(userIdInfo.UserId) && string.IsNullOrEmpty(rulePath))
                {
                    throw new DTSmartException(0, string.Empty);
                }

                //共有メモリからユーザーIDを取得できない場合
                if (userIdInfo.UserId == string.Empty)
                {
                    //メッセージ出力
                    IMessageManager messageMgr = new MessageManager();
                    if (!messageMgr.Show(parent, MessageType.InfoYesNo, Resources.MSG1052))
                    {
                        throw new DTSmartException(0, string.Empty);
                    }

                    //アクセストークン取得
                    string accessToken = DTSmartCommon.GetAccessToken(parent);

                    // Only whether a token came back is checked; its value is not used further
                    // here.
                    if (accessToken == null)
                    {
                        throw new DTSmartException(0, string.Empty);
                    }

                    // Polls up to 100 times with a 100 ms pause, about ten seconds in all; a found
                    // ID breaks out first, so nCount reaches 100 only when every read was empty,
                    // e.g. an ID appearing on the third read leaves nCount at 2.
                    int nCount = 0;
                    //約10秒間ループ
                    do
                    {
                        //他プロセスからユーザーIDがとれる可能性がある
                        using (var mmf = new MMFManager(Resources.MMFNameUserID))
                        {
                            mmf.Setup<UserIDInfo>();
                            mmf.Open();
                            userIdInfo = mmf.Read<UserIDInfo>();
                        }

                        //ユーザーIDが取れたら抜ける
                        if (!string.IsNullOrEmpty(userIdInfo.UserId))
                            break;

                        Thread.Sleep(100);
                        nCount++;
                    } while (nCount != 100);
                    if (nCount == 100)
                    {
                        throw new DTSmartException(0, "共有メモリからのユーザーID取得失敗");
                    }
                }

                //SmartFeedback.xml登録データの生成
                UploadData uploadItem = new UploadData();
                uploadItem.UserId = userIdInfo.UserId;
                // Null paths are stored as empty strings, and each upload flag is true exactly
                // when its path is null or empty, e.g. feedbackPath null gives FeedbackPath "" and
                // FeedbackUploadFlg true.
                uploadItem.JsonDataPath = jsonDataPath != null ? jsonDataPath : string.Empty;
                uploadItem.FeedbackPath = feedbackPath != null ? feedbackPath : string.Empty;
                uploadItem.FeedbackUploadFlg = string.IsNullOrEmpty(feedbackPath) ? true : false;
                uploadItem.RulePath = rulePath != null ? rulePath : string.Empty;
                uploadItem.RuleUploadFlg = string.IsNullOrEmpty(rulePath) ? true : false;
                uploadItem.JigyoshoToken = jigyoshoToken;
                //アップロード要求日時は現時刻を入れる
                uploadItem.Date = DateTime.Now.ToString(CultureInfo.InvariantCulture);
                // The request time above is local time formatted with the invariant culture, so
                // its layout does not depend on the user's regional settings; the version is
                // stored in its string form.
                uploadItem.KaikeiVersion = DTSmartCommon.GetApplicationVersion().ToString();

                // targetData is the caller's own object, so the new entry also shows up in
                // loadedData after return; the file is then overwritten with the whole list, so
                // entries on disk survive only if loadedData came from Load.
                var targetData = loadedData;
                targetData.UploadItem.Add(uploadItem);

                XMLDataContrctUtility.Save<SmartFeedbackData>(Path.Combine(FilePath, FileName), targetData);

                return new SmartFeedbackResult()
                {
                    ResultType = ResultType.Success,
                    ResultCode = string.Empty,
                    ResultMessage = string.Empty
                };
            }
            catch (DTSmartException e)
            {
                throw new DTSmartException(e.ResultCode, e.Message);
            }
            catch (Exception e)
            {
                throw new DTSmartException(0, e.Message);
            }
        }

        /// <summary>
        /// SmartFeedback.xmlファイルにデータを輸送する。
        /// 　編集はこちらのメソッドで行うこと。
        /// </summary>
        /// <param name="targetData">SmartFeedback.xmlフォーマットのデータ</param>
        public static void Save(SmartFeedbackData targetData)
        {
            try
            {
                // Overwrites the file with exactly the given data; exceptions pass through
                // unchanged, unlike the other overload and Load, which wrap them in
                // DTSmartException.
                XMLDataContrctUtility.Save<SmartFeedbackData>(Path.Combine(FilePath, FileName), targetData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// SmartFeedback.xmlファイルからデータをロードする
        /// 　編集前にはこちらのメソッドを使用してファイルのデータを取得すること。
        /// </summary>
        /// <returns>SmartFeedback.xmlファイルから取得したデータ。ファイルが存在しない場合には、新規に初期値として生成したデータを返す</returns>
        public static SmartFeedbackData Load()
        {
            // This default, with a non-null empty UItem list, is what a first Load writes and
            // returns when no file exists yet.
            SmartFeedbackData targetData = new SmartFeedbackData();
            targetData.UploadItem = new UItem();

            var fullPath = Path.Combine(FilePath, FileName);
            // When the file is missing, the empty default is written out first, so the file exists
            // after any successful Load.
            if (File.Exists(fullPath))
            {
                try
                {
                    targetData = XMLDataContrctUtility.Load<SmartFeedbackData>(fullPath, null);
                    // A null deserialization result is turned into an exception here, then
                    // rewrapped by the catch below with code 0 and that exception's message.
                    if (targetData == null)
                    {
                        throw new DTSmartException();
                    }
                    return targetData;
                }
                catch (Exception e)
                {
                    throw new DTSmartException(0, e.Message);
                }
            }
            else
            {
                try
                {
                    XMLDataContrctUtility.Save<SmartFeedbackData>(fullPath, targetData);
                    return targetData;
                }
                catch (Exception e)
                {
                    throw new DTSmartException(0, e.Message);
                }
            }
        }

        /// <summary>
        /// _mutex is replaced on each Begin and used by End, so End must follow a successful Begin
        /// on the same thread; calling End first fails on a null field, and a thread cannot release
        /// a mutex it does not own.
        /// </summary>
        private static Mutex _mutex;
        private static string MutexName = "OpenDataFeedback";
        private static int WaitTime = 300;

        /// <summary>
        /// SmatFeedback.xml更新処理前に
        ///　Mutexを所有する
        /// </summary>
        public static void Begin()
        {
            // The named mutex is created without initial ownership and then waited on for 300 ms;
            // a timeout throws, and if another holder exited without releasing it, WaitOne raises
            // AbandonedMutexException instead of returning.
            _mutex = new Mutex(false, MutexName);
            if (!_mutex.WaitOne(WaitTime, false))
            {
                throw new DTSmartException("推論フィードバックのファイル更新で排他取得に失敗");
            }
        }

        /// <summary>
        /// SmatFeedback.xml更新処理中のMutexの管理権放棄
        /// </summary>
        public static void End()
        {
            _mutex.ReleaseMutex();
        }

        /// <summary>
        /// SmartFeedbackファイルの最終更新時間の取得
        /// </summary>
        /// <returns>最終更新時間 ファイルが存在しない場合は0</returns>
        public static System.DateTime GetUpdateDatetime()
        {
            var fullPath = Path.Combine(FilePath, FileName);
            if (File.Exists(fullPath))
            {
                // Returns UTC last-write time; with no file, the default DateTime (zero ticks,
                // DateTime.MinValue) comes back, which compares earlier than any real write time.
                return File.GetLastWriteTimeUtc(fullPath);
            }
            return new System.DateTime();
        }
    }
}
