/*
 * Fetches voucher images in the background for deals near the one the user selected.
 * SetDealingQueue takes the current selection and picks up to PreDownloadNumber uncached
 * neighbours in display order, alternating after and before the selection. It then refreshes stale
 * access keys through GetAccessKey and replaces the queue under dealingIdQueueLock.
 * FunctionExecute drains that queue one ID at a time, sending smart-evidence deals
 * (SmartEvidenceFlg 5) to DownloadKichoImage and others to Download. Download writes the response
 * into the cache by content type, hands ZIP and PDF files to the extraction workers' queues, and
 * on 401 or 403 calls RetryDownload once with fresh keys. All deal, key and link data is shared
 * through MainWindowViewModel.SharedVM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Common.WebHttp;
using static Obtato.VoucherViewer.Files.TemporarySettings;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.Model.LpDataModel;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.UI.ViewModel;

namespace Obtato.VoucherViewer.Biz.Worker
{
    /// <summary>
    /// 事前ダウンロードワーカーBizクラス
    /// </summary>
    public class PreDownloadWorkerBiz : BaseWorkerBiz
    {
        /// <summary>運用ログ出力クラス</summary>
        public OpeLogging OperationLogging { get; set; }

        /// <summary>
        /// 事前ダウンロードキュー
        /// </summary>
        public Queue<Guid> DealingIdQueue { get; set; }

        /// <summary>事業所トークン</summary>
        private Guid JigyoshoToken { get; set; }

        /// <summary>事前ダウンロードキューの排他用オブジェクト</summary>
        private readonly object dealingIdQueueLock = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PreDownloadWorkerBiz()
            : base("事前ダウンロード")
        {
            // Starts empty; SetDealingQueue replaces its contents and FunctionExecute dequeues
            // from it.
            DealingIdQueue = new Queue<Guid>();
            // Guid.Empty makes the first SetDealingQueue call with any non-empty token count as a
            // token change, which clears the queue and stores the token.
            JigyoshoToken = Guid.Empty;
        }

        /// <summary>
        /// ダウンロードキューを設定する
        /// </summary>
        /// <param name="jigyoshoToken"></param>
        /// <param name="dealingId"></param>
        /// <param name="dealingList"></param>
        public void SetDealingQueue(Guid jigyoshoToken, Guid dealingId, List<DealingData> dealingList)
        {
            // Any exception while building the queue is logged by the catch below and swallowed,
            // so the queue may be left cleared by a token change but not refilled.
            try
            {
                //環境設定［事前ダウンロード］未チェック時は何もしない
                if (!MainWindowViewModel.SharedVM.Settings.PreDownloadSettings.CanPreDownload)
                {
                    // With pre-download off, even a token change does not clear the queue or
                    // update JigyoshoToken.
                    return;
                }

                //事業所トークンが現在のものと異なる場合はキューをクリアする
                if (JigyoshoToken != jigyoshoToken)
                {
                    lock (dealingIdQueueLock)
                    {
                        // Dropping IDs queued for the previous token keeps FunctionExecute from
                        // downloading them with the new token in the CompanyToken header.
                        DealingIdQueue.Clear();
                    }
                    JigyoshoToken = jigyoshoToken;
                }

                //取引リストが nullの場合や取引データが 1つの場合はキューを作成しない
                if (dealingList == null || dealingList.Count <= 1 || !dealingList.Any(x => x.DealingId == dealingId))
                {
                    // After a token change these returns leave the queue empty. With the same
                    // token, a selection missing from dealingList leaves the previous queue
                    // untouched.
                    return;
                }

                //取引一覧を表示順でソートしたリストを使用する
                List<DealingData> sortedDealingList = dealingList.OrderBy(x => x.Index).ToList();

                //選択中仕訳データの位置を求める
                int currentIndex = sortedDealingList.IndexOf(sortedDealingList.FirstOrDefault(x => x.DealingId == dealingId));
                // increment is the distance from the selection examined in each pass; prevSlip is
                // the item that far after the selection in display order, and nextSlip the item
                // that far before it.
                int increment = 1;
                int nextSlip = 0;
                int prevSlip = 0;
                // Example with five deals, the selection at index 2, PreDownloadNumber 3 and
                // nothing cached: pass 1 adds index 3 then index 1, and pass 2 adds index 4,
                // reaches 3 and breaks, giving [3, 1, 4].
                List<Guid> dealingIdList = new List<Guid>();

                //規定数分の取引IDを取得する
                while (dealingIdList.Count < MainWindowViewModel.SharedVM.Settings.PreDownloadSettings.PreDownloadNumber)
                {
                    // 現在 position より一つ後、一つ前の取引IDを取得する。
                    // ダウンロード未完の場合、追加する
                    prevSlip = currentIndex + increment;
                    nextSlip = currentIndex + increment * -1;
                    increment++;

                    //後ろのダウンロードを行う
                    if (prevSlip < sortedDealingList.Count)
                    {
                        //スマートエビデンスの場合は、キャッシュファイル名に取引IDではなくvoucherGuidを利用しているため、
                        //キャッシュファイル名に利用するIDを取得してキャッシュの存在を確認する
                        Guid dealingId_dec = sortedDealingList[prevSlip].DealingId;
                        // Both the cache check and the queued entry use the mapped ID, so
                        // FunctionExecute may later dequeue a cache ID instead of a deal ID.
                        dealingId_dec = CacheUtil.GetCacheDealingId(dealingId_dec, MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList);
                        // Cached items are skipped without counting, so the search keeps widening
                        // until it has enough uncached items or runs past both ends.
                        if (!FileUtil.IsCompleteCacheExists(dealingId_dec))
                        {
                            dealingIdList.Add(dealingId_dec);
                        }
                    }

                    // Checked between the two sides so an after-item that completes the quota
                    // stops the before-item at the same distance from being added beyond
                    // PreDownloadNumber.
                    if (MainWindowViewModel.SharedVM.Settings.PreDownloadSettings.PreDownloadNumber == dealingIdList.Count)
                    {
                        break;
                    }


                    //前のダウンロードを行う
                    if (0 <= nextSlip)
                    {
                        //キャッシュファイル名に利用するIDを取得してキャッシュの存在を確認する
                        Guid dealingId_inc = sortedDealingList[nextSlip].DealingId;
                        dealingId_inc = CacheUtil.GetCacheDealingId(dealingId_inc, MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList);
                        if (!FileUtil.IsCompleteCacheExists(dealingId_inc))
                        {
                            dealingIdList.Add(dealingId_inc);
                        }
                    }

                    //事前ダウンロードを行うデータがなくなったら処理を抜ける
                    if (sortedDealingList.Count <= prevSlip && nextSlip < 0)
                    {
                        // Without this exit, a list with too few uncached items would loop forever
                        // once both indexes are out of range.
                        break;
                    }
                }

                //スマートエビデンスの場合は取得対象から除外する
                GetAccessKey(dealingList.Where(x => x.SmartEvidenceFlg != 5).Select(x => x.DealingId).ToList());

                //ダウンロードキューに積む
                lock (dealingIdQueueLock)
                {
                    // The queue is replaced rather than appended to, so IDs from an earlier
                    // selection that were not yet downloaded are dropped.
                    DealingIdQueue.Clear();
                    dealingIdList.ForEach(x =>
                    {
                        DealingIdQueue.Enqueue(x);
                        Logger.Instance.Debug(new MaintenanceCode(521, 1), $"事前ダウンロードキュー追加[取引ID：{x}]");
                    });
                }
            }
            catch (Exception ex)
            {
                // The caller gets no signal that the queue was not rebuilt.
                Logger.Instance.Error("事前ダウンロードキュー追加中にエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// アクセスキーを取得する
        /// </summary>
        /// <param name="dealingList"></param>
        private void GetAccessKey(List<Guid> dealingList)
        {
            // Receives deal IDs from SetDealingQueue and RetryDownload; an empty or null list
            // requests nothing.
            if (dealingList == null || dealingList.Count == 0)
            {
                return;
            }

            //ダウンロード済みの証憑
            var dealingInfoList = MainWindowViewModel.SharedVM.DealingInfoList;

            //アクセスキー有効期限
            var expiredDateTime = DateTime.Now.AddMinutes(MainWindowViewModel.SharedVM.Settings.AuthImageSettings.ValidityTime * -1);

            //キュー追加対象の取引ID
            List<Guid> targetDealingList = dealingList.Where(x => !dealingInfoList.Any(y => y.DealingId == x && expiredDateTime < y.CreateDateTime)).ToList();

            //取引IDが存在する場合はアクセスキー取得処理を行う
            if (targetDealingList != null && 0 < targetDealingList.Count)
            {
                // Example: with ValidityTime 30, a DealingInfo created 10 minutes ago is still
                // fresh and its ID is left out. One created 40 minutes ago, or an ID with no entry
                // at all, becomes a target. Only one GetAccessKeyBiz call is made, with the first
                // target as DealingId and the whole LpData.DealingList.
                new GetAccessKeyBiz()
                {
                    DealingId = targetDealingList.First(),
                    DealingList = MainWindowViewModel.SharedVM.LpData.DealingList,
                    JigyoshoToken = JigyoshoToken,
                    KaikeiFileVersion = MainWindowViewModel.SharedVM.LpData.GetKaikeFileVersion(),
                    OperationLogging = OperationLogging
                }.Execute();
            }
        }

        /// <summary>
        /// 処理内容を実装したメソッド
        /// </summary>
        protected override void FunctionExecute()
        {
            //環境設定［事前ダウンロード］未チェック時はForceStopする
            if (!MainWindowViewModel.SharedVM.Settings.PreDownloadSettings.CanPreDownload)
            {
                // Returns before touching the queue, so queued IDs stay for a later run.
                this.IsBreakLoopProcess = true;
                return;
            }

            // Count is read here without dealingIdQueueLock, which is why the lock block below
            // checks it again before dequeuing.
            while (0 < DealingIdQueue.Count)
            {
                //無限ループ防止の為の初期化
                bool hasInfinite = false;

                // The finally below runs on every exit from this body, including return and
                // continue. It resets TargetDealingId and IsProcessing, and sleeps
                // PreDownloadInterval seconds (3 gives 3000 ms) only while hasInfinite is still
                // false. An exception from the body is not caught in this method; the finally
                // still resets and sleeps before it propagates.
                try
                {
                    //証憑ロード中に事前ダウンロード処理が入った場合はダウンロードを行わない
                    if (MainWindowViewModel.SharedVM.IsLoadImage)
                    {
                        Logger.Instance.Debug(new MaintenanceCode(520, 5), "証憑ロード中のため事前ダウンロードをスキップします。");
                        // Returning here still passes through the finally, which sleeps the full
                        // interval because hasInfinite is false; the remaining IDs stay queued.
                        return;
                    }

                    //Worker強制停止の場合は、次の仕訳データを取得しないように処理を抜ける
                    if (IsForcedSuspension)
                    {
                        // This return also sleeps in the finally before leaving.
                        return;
                    }

                    //次の取引を取得する
                    lock (dealingIdQueueLock)
                    {
                        if (DealingIdQueue.Count == 0)
                        {
                            hasInfinite = true;
                            // Another thread emptied the queue after the while check; hasInfinite
                            // true skips the sleep on the way out.
                            return;
                        }
                        // TargetDealingId is set before any download because Download uses it to
                        // update the ImageIdLinkList entry.
                        this.TargetDealingId = DealingIdQueue.Dequeue();
                    }

                    //ダウンロード済み場合はスリープしない
                    if (FileUtil.IsCompleteCacheExists(this.TargetDealingId))
                    {
                        this.TargetDealingId = Guid.Empty;
                        hasInfinite = true;
                        // Already cached IDs are skipped without sleeping, so a run of cached IDs
                        // drains at once.
                        continue;
                    }

                    //ダウンロード中に設定する
                    this.IsProcessing = true;

                    //証憑一覧からダウンロード対象取引を特定する
                    var dealingList = MainWindowViewModel.SharedVM.LpData.DealingList;
                    // The dequeued ID may be a cache ID mapped in SetDealingQueue, so a direct
                    // match against deal IDs can fail.
                    var downloadDealingData = dealingList?.FirstOrDefault(x => x.DealingId == this.TargetDealingId);

                    //証憑一覧に対象なしの場合、ID連携の検索をする
                    if (downloadDealingData == null && dealingList != null)
                    {
                        // Matches a link whose CacheDealingId is the dequeued ID or whose
                        // DealingIdList contains it, then takes the first listed deal ID present
                        // in dealingList.
                        ImageIdLinkDataDto imageIdLinkData = MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList
                            .FirstOrDefault(x => x.CacheDealingId == this.TargetDealingId || x.DealingIdExists(this.TargetDealingId));
                        if (imageIdLinkData != null && imageIdLinkData.DealingIdList != null)
                        {
                            foreach (var g in imageIdLinkData.DealingIdList)
                            {
                                Guid sourceId = g;
                                downloadDealingData = dealingList.FirstOrDefault(x => x.DealingId == sourceId);
                                if (downloadDealingData != null)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    //対象データが存在しない場合はスキップする
                    if (downloadDealingData == null)
                    {
                        //事前ダウンロード対象取引IDを初期化する
                        this.TargetDealingId = Guid.Empty;

                        //ダウンロード中ではないに設定する
                        this.IsProcessing = false;
                        // An ID with no matching deal is dropped without sleeping.
                        hasInfinite = true;
                        continue;
                    }

                    try
                    {
                        // The inner finally logs completion on every path out of this block,
                        // including the skips below.
                        Logger.Instance.Debug(new MaintenanceCode(520, 1), $"事前ダウンロード開始[取引ID：{this.TargetDealingId}]");

                        //スマートエビデンスの場合は別のエンドポイントに問い合わせて、証憑を取得する
                        if (downloadDealingData.SmartEvidenceFlg == 5)
                        {
                            // Smart evidence is fetched by the dequeued ID itself as the voucher
                            // GUID; the continue below still runs both finally blocks, so the
                            // interval sleep follows.
                            DownloadKichoImage(this.TargetDealingId);
                            continue;
                        }

                        //取引IDから対象の取引情報を取得する
                        DealingInfo info = MainWindowViewModel.SharedVM.DealingInfoList.FirstOrDefault(x => x.DealingId == downloadDealingData.DealingId);

                        //対象データが存在しない場合はスキップする
                        if (info == null)
                        {
                            //事前ダウンロード対象取引IDを初期化する
                            this.TargetDealingId = Guid.Empty;

                            //ダウンロード中ではないに設定する
                            this.IsProcessing = false;
                            // Without a DealingInfo there is no image ID or access key to request
                            // with, so the deal is dropped without sleeping.
                            hasInfinite = true;
                            continue;
                        }
                        // canRetry true allows one retry with refreshed keys on 401 or 403.
                        Download(info, true);
                    }
                    finally
                    {
                        Logger.Instance.Debug(new MaintenanceCode(520, 2), "事前ダウンロード完了");
                    }
                }
                finally
                {
                    //事前ダウンロード対象取引IDを初期化する
                    this.TargetDealingId = Guid.Empty;

                    //ダウンロード中ではないに設定する
                    this.IsProcessing = false;

                    //無限ループ状態でなければ設定秒数分スリープする
                    if (!hasInfinite)
                    {
                        //ユーザが設定した間隔でスリープをする
                        Thread.Sleep(MainWindowViewModel.SharedVM.Settings.PreDownloadSettings.PreDownloadInterval * 1000);
                    }
                }
            }
        }

        /// <summary>
        /// 記帳代行書類取得
        /// </summary>
        /// <param name="voucherGuid">証憑のID</param>
        private void DownloadKichoImage(Guid voucherGuid)
        {
            // JigyoshoToken comes from the last SetDealingQueue call, while the office name is
            // read from the current LpData.
            LpDataModel data = MainWindowViewModel.SharedVM.LpData;

            //記帳代行ファイル URL取得
            GetKichoImageFileBiz getKichoImageFileBiz = new GetKichoImageFileBiz()
            {
                JigyoshoToken = JigyoshoToken,
                JigyoshoName = data.JigyoshoName,
                VoucherGuid = voucherGuid
            };
            getKichoImageFileBiz.Execute();
            bool hasError = getKichoImageFileBiz.Result.HasError;

            // The download step runs only when the URL lookup succeeded, because it needs the
            // PresignedUrlList that lookup returns.
            if (!hasError)
            {
                //記帳代行ダウンロード
                DownloadKichoImageBiz downloadKichoImageBiz = new DownloadKichoImageBiz()
                {
                    VoucherGuid = voucherGuid,
                    PresignedUrlList = getKichoImageFileBiz.Result.PresignedUrlList
                };
                downloadKichoImageBiz.Execute();
                hasError = downloadKichoImageBiz.Result.HasError;
            }

            // One error line covers a failure in either step; nothing is retried and the caller is
            // not told.
            if (hasError)
            {
                Logger.Instance.Error("事前ダウンロードに失敗しました。（記帳代行）");
            }
        }

        /// <summary>
        /// ダウンロード
        /// </summary>
        /// <param name="info"></param>
        private void Download(DealingInfo info, bool canRetry)
        {
            //パラメータ設定とヘッダー情報
            string url = UrlManager.GetImageFileUrl;
            // image_id and image_source_type come from the DealingInfo entry and are inserted into
            // the query string as they are.
            url = $"{url}?image_id={info.ImageId}&image_source_type={info.ImageSourceType}";
            string postData = "";
            string method = "Get";
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // AccessKey is the per-deal key kept in DealingInfoList; RetryDownload replaces it
            // when the server rejects it.
            dic.Add("AccessKey", info.AccessKey);
            dic.Add("CompanyToken", JigyoshoToken.ToString());
            dic.Add("MyPageUserId", MainWindowViewModel.SharedVM.UserId);

            try
            {
                CallJBoss cj = new CallJBoss();
                using (HttpWebResponse webResponse = cj.GetWebResponse(url, postData, method, MainWindowViewModel.SharedVM.AccessToken, dic, null, TimeoutSec) as HttpWebResponse)
                {
                    using (var stream = webResponse.GetResponseStream())
                    {
                        // ステータスを判定
                        if (webResponse.StatusCode != HttpStatusCode.OK)
                        {
                            Logger.Instance.Error($"事前ダウンロードに失敗しました。[ステータス:{webResponse.StatusCode}]");
                            // A non-200 status writes no cache file, so the deal stays uncached
                            // and a later SetDealingQueue may queue it again.
                            return;
                        }

                        using (var memstream = ReadResponseStream(stream))
                        {
                            if (memstream.Length <= 0)
                            {
                                // An empty body also leaves no cache file.
                                return;
                            }
                            
                            string localPath = string.Empty;
                            // nff stays the extension only for the empty placeholder file made in
                            // the final else branch.
                            ExtensionType ext = ExtensionType.nff;

                            //画像種別により出力ファイルのフルパスを作成する
                            if (webResponse.ContentType.Contains("zip"))
                            {
                                //ZIP
                                ext = ExtensionType.zip;
                                // The checks run in the order zip, pdf, image, so the first
                                // matching substring of the content type decides the extension.
                                localPath = FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(info.DealingId, info.ImageSourceType, ext));
                            }
                            else if (webResponse.ContentType.Contains("pdf"))
                            {
                                //PDF
                                ext = ExtensionType.pdf;
                                localPath = FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(info.DealingId, info.ImageSourceType, ext));
                            }
                            else if (webResponse.ContentType.Contains("jpeg") || webResponse.ContentType.Contains("png") || webResponse.ContentType.Contains("application/octet-stream"))
                            {
                                //JPEG or PNG
                                ext = webResponse.ContentType.Contains("png") ? ExtensionType.png : ExtensionType.jpg;
                                // Only a type containing "png" becomes png; "image/jpeg" and
                                // "application/octet-stream" are both saved as jpg.
                                localPath = FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(info.DealingId, info.ImageSourceType, ext));
                            }
                            //上記以外のタイプの場合は画像なし拡張子の空ファイルを作成する
                            else
                            {
                                // Any other content type gets an empty nff placeholder, and
                                // localPath stays empty, so nothing is saved or enqueued below.
                                FileUtil.CreateEmptyCacheFile(CacheUtil.CreateCacheFileName(info.DealingId, info.ImageSourceType, ext));
                            }

                            if (!string.IsNullOrEmpty(localPath))
                            {
                                //メモリストリームに展開したレスポンスデータをファイルに保存する
                                SaveFileFromMemoryStream(memstream, localPath);

                                //事前ダウンロードでZIPとPDFを取得し、展開する。
                                if (ext == ExtensionType.zip)
                                {
                                    //ZIPの時はZIPワーカーのキューに展開対象の取引IDをキューに積む
                                    MainWindowViewModel.SharedVM.ExtractVoucherZipWorker.DealingIdQueue.Enqueue(info.DealingId);
                                }
                                else if (ext == ExtensionType.pdf)
                                {
                                    //PDFの時はPDFワーカーのキューに展開対象の取引IDをキューに積む
                                    MainWindowViewModel.SharedVM.ExtractVoucherPdfWorker.DealingIdQueue.Enqueue(info.DealingId);
                                }

                                //正常にダウンロード完了した場合に、IDが保管されたキャッシュファイル名を割り当てる
                                ImageIdLinkDataDto imageIdLinkData = MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList
                                    .FirstOrDefault(x => x.DealingIdExists(this.TargetDealingId));
                                // The link is matched on the dequeued TargetDealingId rather than
                                // info.DealingId; storing it as CacheDealingId lets later lookups
                                // that compare CacheDealingId find this link.
                                if (imageIdLinkData != null)
                                {
                                    imageIdLinkData.CacheDealingId = this.TargetDealingId;
                                }

                            }
                        }
                    }
                }
            }
            catch (CDWebException ex)
            {
                // Only 401 and 403 lead to a retry, and only when canRetry is true; other statuses
                // and a missing status are just logged.
                Logger.Instance.Error($"事前ダウンロード処理中にエラーが発生しました。[ステータス:{ex.StatusCode}]", ex);
                //認証エラー、アクセス拒否の場合は、アクセスキーを取り直して一度だけリトライする
                if ((ex.StatusCode.HasValue && (ex.StatusCode.Value == System.Net.HttpStatusCode.Unauthorized || ex.StatusCode.Value == System.Net.HttpStatusCode.Forbidden)) && canRetry)
                {
                    Logger.Instance.Debug(new MaintenanceCode(520, 3), $"画像ファイルの取得開始[取引ID：{info.DealingId}]");
                    RetryDownload(info);
                }
            }
            catch (Exception exc)
            {
                // Any other exception, including a failure while writing the cache file, is logged
                // and swallowed.
                Logger.Instance.Error("事前ダウンロード処理中にエラーが発生しました。", exc);
            }
        }

        /// <summary>
        /// ダウンロードリトライ
        /// </summary>
        /// <param name="info"></param>
        private void RetryDownload(DealingInfo info)
        {
            //アクセスキーを削除し、取り直しが必要な取引IDを取得する
            List<Guid> queInDealingId = new List<Guid>();
            // Removes every DealingInfo entry that shares the rejected key, not just this deal's,
            // and collects their deal IDs.
            queInDealingId.AddRange(DeleteDealingInfoAccessKey(info.AccessKey));

            //キュー中の取引に設定されているアクセスキーも消す
            Guid[] queuedIds;
            lock (dealingIdQueueLock)
            {
                // The queue is copied under the lock and then walked without it, so
                // SetDealingQueue can replace the queue meanwhile.
                queuedIds = DealingIdQueue.ToArray();
            }
            foreach (var queue in queuedIds)
            {
                var queueDealing = MainWindowViewModel.SharedVM.DealingInfoList.FirstOrDefault(x => x.DealingId == queue);
                if (queueDealing != null)
                {
                    // Queued deals lose their entries too, so every collected ID has no fresh
                    // entry and counts as a target in GetAccessKey.
                    queInDealingId.AddRange(DeleteDealingInfoAccessKey(queueDealing.AccessKey));
                }
            }

            //アクセスキーを取得する
            this.GetAccessKey(queInDealingId);

            Logger.Instance.Debug(new MaintenanceCode(520, 4), $"事前ダウンロード再実行開始[取引ID：{info.DealingId}]");
            // Reads the entry again after the refresh, so the new key is used when one was fetched.
            Guid retryDealingId = info.DealingId;
            DealingInfo refreshedInfo = MainWindowViewModel.SharedVM.DealingInfoList.FirstOrDefault(x => x.DealingId == retryDealingId);
            // canRetry false makes a second 401 or 403 end in logging only, so one deal is tried
            // at most twice per dequeue. If no new entry was created, the old info with its
            // removed key is reused.
            Download(refreshedInfo ?? info, false);
        }

        /// <summary>
        /// 指定アクセスキーの削除
        /// </summary>
        /// <param name="AccessKey"></param>
        private List<Guid> DeleteDealingInfoAccessKey(string AccessKey)
        {
            //指定のアクセスキーを消し消した取引IDを返却する
            var list = MainWindowViewModel.SharedVM.DealingInfoList.Where(x => x.AccessKey == AccessKey).ToList();
            // The matches are copied with ToList before removal, so DealingInfoList is not changed
            // while it is being enumerated; a null key matches entries whose AccessKey is also
            // null.
            var dealingIdList = list.Select(x => x.DealingId).ToList();

            //アクセスキー消す。
            list.ForEach(x => MainWindowViewModel.SharedVM.DealingInfoList.Remove(x));

            //取り直しが必要な取引を返却する
            return dealingIdList;
        }

        /// <summary>
        /// レスポンスのストリームからメモリにデータを展開する
        /// </summary>
        /// <param name="strem"></param>
        /// <returns></returns>
        private MemoryStream ReadResponseStream(Stream strem)
        {
            // Copies the whole response into memory in 32 KB chunks until Read returns 0, then
            // rewinds to position 0 so Download can check Length and save from the start; the
            // caller disposes the returned stream.
            MemoryStream stm = new MemoryStream();
            byte[] buff = new byte[32768];

            while (true)
            {
                int read = strem.Read(buff, 0, buff.Length);
                if (read == 0)
                {
                    break;
                }
                stm.Write(buff, 0, read);
            }
            stm.Seek(0, SeekOrigin.Begin);

            return stm;
        }

        /// <summary>
        /// メモリストリームから、ファイルを作成する
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="filePath"></param>
        private void SaveFileFromMemoryStream(MemoryStream stream, string filePath)
        {
            // FileMode.Create overwrites any existing cache file at the same path.
            using (FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                // The whole stream goes through one array sized to its Length, with the (int) cast
                // limiting it to the int range. A single Read is enough because a MemoryStream
                // returns all remaining bytes up to the count.
                byte[] bytes = new byte[stream.Length];
                // Rewinding makes the copy independent of the stream's current position.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                file.Write(bytes, 0, bytes.Length);
                file.Close();
            }
        }

        /// <summary>HTTPタイムアウト時間</summary>
        private static readonly int TimeoutSec = CallJBoss.SmartTimeoutSec;
    }
}
