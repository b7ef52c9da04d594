/*
 * Requests authorization keys for a set of dealing IDs from a web API and records them in the
 * shared main-window view model. Execute picks the target IDs through the
 * GetAccessKeyDealingIdList overloads, either neighbours of DealingId in DealingList or DealingId
 * plus DealingIdList, and drops dealings whose SmartEvidenceFlg is 5. It then posts the IDs in
 * batches of 100 through GetAccessKey. Each successful batch appends DealingInfo entries to
 * SharedVM.DealingInfoList and updates TempSettings.ImageIdLinkList, which maps image IDs to
 * dealing IDs; when no ID needs a key, only that mapping is updated for DealingId. Failures are
 * reported through Result rather than thrown, and OperationLogging must be set before Execute
 * because its finally block uses it.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Files.TemporarySettings;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.Model.LpDataModel;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.Properties;
using Obtato.VoucherViewer.UI.ViewModel;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 認可キー取得クラス。
    /// </summary>
    public class GetAccessKeyBiz
    {
        #region Const

        /// <summary>
        /// タイムアウト時間
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion

        #region Public

        /// <summary>
        /// 伝票ID
        /// </summary>
        public Guid DealingId { get; set; }

        /// <summary>
        /// 伝票IDリスト
        /// </summary>
        public List<Guid> DealingIdList { get; set; }

        /// <summary>
        /// 伝票リスト
        /// </summary>
        public List<DealingData> DealingList { get; set; }

        /// <summary>
        /// 事業所トークン
        /// </summary>
        public Guid JigyoshoToken { get; set; }

        /// <summary>
        /// 会計ファイルバージョン
        /// </summary>
        public string KaikeiFileVersion { get; set; }

        /// <summary>
        /// 操作ログ
        /// </summary>
        public OpeLogging OperationLogging { get; set; }

        /// <summary>
        /// 認可キー取得処理の結果
        /// </summary>
        public GetAccessKeyResult Result { get; set; }

        /// <summary>
        /// 認可キー取得クラスのコンストラクタ
        /// </summary>
        public GetAccessKeyBiz()
        {
            // Result exists before Execute runs, so every error path can write into it; a fresh
            // instance reports no error until something sets HasError.
            this.Result = new GetAccessKeyResult();
        }

        /// <summary>
        /// 認可キー取得処理を実行します。
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(330, 1), "認可キー取得処理を開始します。");
            try
            {
                // 認可キー取得を行う伝票IDリストを取得
                List<Guid> dealingIdList = GetAccessKeyDealingIdList();

                // The filter applies only when DealingList is set. An ID with no matching row in
                // DealingList is kept, because data is null for it.
                if (this.DealingList != null && dealingIdList.Count > 0)
                {
                    // ・電子帳簿データを取得対象にしたいという故障対応
                    // スマート証憑の伝票は認可キー取得対象から除外する
                    dealingIdList = dealingIdList.Where(id =>
                    {
                        var data = DealingList.FirstOrDefault(x => x.DealingId == id);
                        return (data == null || data.SmartEvidenceFlg != 5);
                    }).ToList();
                }

                // The list is empty when every candidate already holds a key, or when every
                // candidate was filtered out above.
                if (dealingIdList.Count == 0)
                {
                    // 認可キー取得対象外

                    // 指定伝票がスマート証憑の場合は処理終了
                    var dealingData = this.DealingList?.FirstOrDefault(x => x.DealingId == DealingId);
                    // When DealingList is null, dealingData is null, so this early return applies
                    // only to a DealingId whose row in DealingList has SmartEvidenceFlg 5; the
                    // link list is left untouched in that case.
                    if (dealingData != null && dealingData.SmartEvidenceFlg == 5)
                    {
                        return;
                    }

                    // Single requires exactly one DealingInfoList entry for DealingId. Otherwise
                    // it throws, and the generic catch below reports the error as M005.
                    var info = MainWindowViewModel.SharedVM.DealingInfoList.Single(x => x.DealingId == DealingId);

                    // ・伝票と画像の紐付け情報を保存しておくという故障対応
                    // 再表示を行う際に、認可キー取得対象外となる伝票の
                    // 伝票IDと画像IDの紐付け情報も必要になるため、セッションへの退避処理だけ行う。
                    var imageIdLink = MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList.SingleOrDefault(x => x.ImageId == info.ImageId);

                    if (imageIdLink == null)
                    {
                        // A new link for this image starts with the current dealing. The loop
                        // below adds other held dealings that share the image, so the link is
                        // complete from its first save.
                        ImageIdLinkDataDto newData = new ImageIdLinkDataDto()
                        {
                            ImageId = info.ImageId,
                            ImageSourceType = info.ImageSourceType,
                            DealingIdList = new List<Guid> { info.DealingId }
                        };
                        MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList.Add(newData);

                        // 紐付く伝票IDを設定
                        foreach (var dealingInfo in MainWindowViewModel.SharedVM.DealingInfoList.Where(x => x.ImageId == info.ImageId && x.DealingId != info.DealingId))
                        {
                            newData.DealingIdList.Add(dealingInfo.DealingId);
                        }
                    }
                    else if (!imageIdLink.DealingIdExists(info.DealingId)) // 存在しないときのみ追加
                    {
                        // DealingIdExists guards against adding the same dealing twice to an
                        // existing link.
                        imageIdLink.DealingIdList.Add(info.DealingId);
                    }

                    // 認可キー取得・再取得を行わないため処理終了
                    Logger.Instance.Debug(new MaintenanceCode(330, 5), "認可キーは取得済みのため処理を終了します。");
                    // The API is not called here and Result is unchanged, so the caller sees
                    // success.
                    return;

                }

                //
                // 認可キー取得API実行部
                //

                // 伝票認可
                // API制限(100件/1回)で分割する

                foreach (var ids in dealingIdList.Select((v, i) => new { v, i }).GroupBy(x => x.i / 100).Select(g => g.Select(x => x.v)))
                {
                    // Batching example: 250 IDs get indexes 0–249, and i / 100 gives groups 0, 1
                    // and 2, so the batches hold 100, 100 and 50 IDs in their original order. Each
                    // batch is timed on its own. A batch rejected by status or by has_error sets
                    // Result but does not stop the loop, so a later failure overwrites
                    // ErrorDetail; only an exception ends the loop early.
                    OperationLogging.StartStopwatch(OpeLogging.StopwatchType.GetAccessKey);
                    GetAccessKey(ids.ToList());
                    OperationLogging.StopStopwatch(OpeLogging.StopwatchType.GetAccessKey);
                }
                return;

            }
            catch (CDWebException ex)
            {
                // 通信時にエラー発生(タイムアウト)

                this.Result.HasError = true;

                // エラーログ
                Logger.Instance.Error(string.Format("認可キー取得処理中にエラーが発生しました。[ステータス:{0}]", ex.Status), ex);

                // 通信エラー時はシチュエーションメッセージ
                if (ex.Status == WebExceptionStatus.Timeout)
                {
                    // Timeout
                    this.Result.ErrorDetail = VoucherViewerConstants.M003;
                }
                else
                {
                    // その他
                    this.Result.ErrorDetail = VoucherViewerConstants.M004;
                }
                // An exception in a later batch does not undo entries already stored by earlier
                // batches; they stay in DealingInfoList and ImageIdLinkList.
                return;

            }
            catch (Exception ex)
            {
                // ログ出力
                Logger.Instance.Error("認可キー取得処理中にエラーが発生しました。", ex);

                // 予期せぬエラー
                this.Result.HasError = true;
                // Any other exception, including a failed Single lookup, maps to M005.
                // GetAccessKey uses the same message for a non-200 HTTP status.
                this.Result.ErrorDetail = VoucherViewerConstants.M005;
                return;

            }
            finally
            {
                // The finally block runs on every return path, including the early returns that
                // never start a stopwatch, so the reset must tolerate a stopwatch that is not
                // running.
                OperationLogging.ResetStopwatch(OpeLogging.StopwatchType.GetAccessKey);

                Logger.Instance.Debug(new MaintenanceCode(330, 2), "認可キー取得処理が完了しました。");
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// 認可キー取得対象となる伝票IDリストを取得します
        /// </summary>
        private List<Guid> GetAccessKeyDealingIdList()
        {
            // An empty result tells Execute that no key request is needed.
            var dealingIdList = new List<Guid>();

            // 内部保持している認可キーを取得
            var dealingInfoList = MainWindowViewModel.SharedVM.DealingInfoList;

            // 画像ファイル選択画面で
            // 伝票を表示 or 電子帳簿ファイルを表示
            if (this.DealingList?.Count > 0)
            {
                // 全伝票表示で認可キー取得を行う
                dealingIdList = this.GetAccessKeyDealingIdList(dealingInfoList);
                // When DealingList has rows, the overload alone chooses the targets and
                // DealingIdList is not consulted.
                return dealingIdList;
            }

            // メイン画面 から移行の時

            // 指定された伝票IDで認可キー取得をしていない場合
            if (!dealingInfoList.Any(x => x.DealingId == this.DealingId))
            {
                // 認可キー取得
                dealingIdList.Add(this.DealingId);

                // 関連伝票で認可キー取得を行う伝票IDをリストに追加
                dealingIdList.AddRange(this.DealingIdList
                    .Where(x => x != this.DealingId && !dealingInfoList.Any(info => info.DealingId == x))
                    .Distinct());
            }

            // On this path, a DealingId that already has an entry yields an empty list and no
            // expiry check is made. Example: DealingId A not held, DealingIdList [A, B, B, C] with
            // C held gives [A, B]; A is skipped as a duplicate of DealingId and Distinct collapses
            // B. DealingIdList must be non-null whenever DealingId is not held.
            return dealingIdList;
        }

        /// <summary>
        /// 認可キー再取得対象となる伝票IDリストを取得します。
        /// </summary>
        /// <param name="dealingInfoList">認可キー情報</param>
        private List<Guid> GetAccessKeyDealingIdList(List<DealingInfo> dealingInfoList)
        {
            // An empty return means DealingId holds a key that has not expired, and Execute then
            // takes its link-only path.
            var result = new List<Guid>();

            // SingleOrDefault throws if more than one entry matches DealingId, and that exception
            // reaches Execute's generic catch.
            var dealingInfo = dealingInfoList.SingleOrDefault(x => x.DealingId == this.DealingId);
            // The limit is now minus ValidityTime minutes. With ValidityTime 30, an entry created
            // 40 minutes ago is older than the limit and counts as expired, while one created 10
            // minutes ago is still valid and ends the method with an empty list.
            if (dealingInfo != null)
            {
                // 認可キー再取得

                // 認可キーの制限時間を越えている伝票を内部保持から削除し、取得対象とする。
                DateTime limitDealingTime = DateTime.Now.AddMinutes(MainWindowViewModel.SharedVM.Settings.AuthImageSettings.ValidityTime * -1);

                // 最後に保存した日時よりも制限時間が大きい場合
                if (dealingInfo.CreateDateTime < limitDealingTime)
                {
                    // 制限時間を越えている内部保持の伝票を取得
                    var oldDealingInfoList = dealingInfoList.Where(x => x.CreateDateTime < limitDealingTime).ToList();

                    // 制限時間を超えている伝票を内部保持から削除する
                    for (int i = 0; i < oldDealingInfoList.Count; i++)
                    {
                        // Every expired entry is removed, not only the one for DealingId, so
                        // expired neighbours can be picked up again by the scan below. The matches
                        // are copied into a list first because the shared list cannot be modified
                        // while the Where query enumerates it.
                        dealingInfoList.Remove(oldDealingInfoList[i]);
                    }
                }
                else
                {
                    // 処理終了
                    return result;
                }
            }

            // 指定された伝票IDを取得対象として登録する。
            result.Add(this.DealingId);

            // 以下を実施する
            // 1. 取得対象画面の日時順に指定伝票IDの前後伝票を認可キー取得する
            // ※ 認可キー取得が失敗した場合は、関連画像ファイルを表示しない

            // 指定された伝票ID(認可キー取得を行う伝票)の画面表示リストの位置を取得
            int ix = this.DealingList.IndexOf(this.DealingList.FirstOrDefault(x => x.DealingId == this.DealingId));

            // リストの画面表示の位置から関連伝票の認可キー取得を行います。
            int counter = 1;
            // The scan walks outward from ix, one step forward and then one step back per round.
            // If DealingId has no row in DealingList, IndexOf(null) gives -1, so the scan starts
            // at index 0 and only moves forward.
            int indexMinus = 0;
            int indexPlus = 0;

            // 認可キー取得を行おうとしている伝票数が制限事項を超えるまで
            while (result.Count < MainWindowViewModel.SharedVM.Settings.AuthImageSettings.MaxDealingNumber)
            {
                // Trace with ix 5, MaxDealingNumber 4, and no held or flagged rows: result starts
                // as [D5]. Round 1 adds D6 and then D4. Round 2 adds D7, the count reaches 4, and
                // the loop breaks with [D5, D6, D4, D7].
                indexPlus = ix + counter;
                indexMinus = ix + (counter * -1);
                counter++;

                // 次の伝票が存在する場合
                if (indexPlus < this.DealingList.Count)
                {
                    // スマート証憑をみる場合は、認可キー取得に含めない。
                    if (this.DealingList[indexPlus].SmartEvidenceFlg != 5)
                    {
                        Guid id = this.DealingList[indexPlus].DealingId;

                        // Dealings that already hold an entry, or that are flagged 5, are skipped
                        // but still use up a step of the scan.
                        if (!dealingInfoList.Any(x => x.DealingId == id))
                        {
                            result.Add(id);
                        }
                    }
                }

                // 指定数に達したら処理を終了
                if (MainWindowViewModel.SharedVM.Settings.AuthImageSettings.MaxDealingNumber == result.Count)
                {
                    // This check sits between the forward and backward steps, so the limit is
                    // never exceeded by the backward add.
                    break;
                }

                // 前の伝票が存在する場合
                if (indexMinus >= 0)
                {
                    // スマート証憑をみる場合は、認可キー取得に含めない。
                    if (this.DealingList[indexMinus].SmartEvidenceFlg != 5)
                    {
                        Guid id = this.DealingList[indexMinus].DealingId;

                        if (!dealingInfoList.Any(x => x.DealingId == id))
                        {
                            result.Add(id);
                        }
                    }
                }

                // すべて取得した場合は処理を終了
                if (this.DealingList.Count <= indexPlus && indexMinus < 0)
                {
                    // When both ends of DealingList have been passed, the loop stops even if fewer
                    // than MaxDealingNumber IDs were found. A MaxDealingNumber of 1 or less skips
                    // the loop entirely.
                    break;
                }
            }

            // Distinct removes IDs added twice when DealingList repeats a dealing. Because
            // counting happened before Distinct, the returned list can be shorter than
            // MaxDealingNumber.
            return result.Distinct().ToList();
        }

        /// <summary>
        /// 認可キー取得
        /// </summary>
        private void GetAccessKey(List<Guid> dealingIdList)
        {
            var url = UrlManager.GetAccessKeyUrl;
            var contentType = "application/json";
            var method = "POST";
            var responseFromServer = string.Empty;
            var accessKey = string.Empty;

            // パラメータ取得
            var requestByte = JsonUtility.ToJsonByteArray(CreateRequestDto(dealingIdList));

            // 通信開始日時を取得
            var requestDateTime = DateTime.Now;

            // requestDateTime is taken before the request is sent and becomes CreateDateTime for
            // every entry of this batch, so expiry is measured from the start of the request.
            Logger.Instance.Debug(new MaintenanceCode(330, 3), string.Format("認可キーの取得開始[件数:{0}]", dealingIdList.Count));

            using (var call = new CallJBoss())
            {
                // アクセストークンを取得
                var accessToken = MainWindowViewModel.SharedVM.AccessToken;

                // Each call sends the current SharedVM.AccessToken and uses TimeoutSec, which is
                // read once when the class is first used.
                using (var response = call.GetWebResponse(url, contentType, method, accessToken, requestByte, TimeoutSec) as HttpWebResponse)
                {
                    using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        Logger.Instance.Debug(new MaintenanceCode(330, 4), "認可キーの取得完了");

                        // The body is read before the status check, but it is used only after an
                        // OK status.
                        responseFromServer = sr.ReadToEnd();

                        // ステータスコードが 200(OK)以外の場合
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            // On a non-200 status, nothing is stored and the access key header is
                            // not read.
                            this.Result.HasError = true;

                            // エラー詳細(=システムエラーメッセージ)を設定
                            this.Result.ErrorDetail = VoucherViewerConstants.M005;

                            Logger.Instance.Error(string.Format("認可キー取得に失敗しました。[ステータス:{0}]", response.StatusCode), null);
                            return;
                        }

                        // レスポンスヘッダよりJBossアクセスキーを取得する
                        accessKey = response.Headers[Properties.Resources.JBossAccessKey];
                    }
                }
            }

            // デシリアライズ
            var resultItem = JsonUtility.ToClassData<Json.ResponseDto>(responseFromServer);

            // API実行結果;失敗の場合
            if (resultItem.has_error)
            {
                // A MAINTENANCE_SERVICE error code maps to M012 and any other code maps to M008;
                // no entries are stored for this batch.
                this.Result.HasError = true;

                // エラー詳細(=システムエラーメッセージ)を設定
                this.Result.ErrorDetail = resultItem.error_code == "MAINTENANCE_SERVICE" ? VoucherViewerConstants.M012 : VoucherViewerConstants.M008;

                Logger.Instance.Error(string.Format("認可キー取得に失敗しました。\r\nエラーコード:{0}\r\nエラー詳細:{1}", resultItem.error_code, resultItem.error_detail), null);
                return;
            }

            // All entries from this batch share the single access key taken from the response
            // header and the same requestDateTime.
            CreateDealingInfoList(accessKey, requestDateTime, resultItem.result);
        }

        /// <summary>
        /// 認可キー取得API用のRequestDtoを作成します。
        /// </summary>
        private Json.RequestDto CreateRequestDto(List<Guid> dealingIdList)
        {
            // svc_contract_id is always sent as null. The DataMember Order values fix the order of
            // properties in the JSON sent.
            Json.RequestDto result = new Json.RequestDto()
            {
                product_version = this.KaikeiFileVersion,
                svc_contract_id = null,
                company_token = this.JigyoshoToken,
                my_page_user_id = MainWindowViewModel.SharedVM.UserId
            };

            var list = new List<Json.Dealing>();
            // One Dealing object is created per ID, in the same order as the batch.
            dealingIdList.ForEach(x => { list.Add(new Json.Dealing() { dealing_id = x }); });

            result.dealing_id_list = list.ToArray();

            return result;
        }

        /// <summary>
        /// 認可キー情報リスト、伝票と画像の紐付け情報を作成します。
        /// </summary>
        private void CreateDealingInfoList(string accessKey, DateTime requestDateTime, Json.Result result)
        {
            // Each element of image_id_list becomes its own DealingInfo, so a dealing linked to
            // several images produces several entries with the same DealingId.
            foreach (var image in result.image_id_list)
            {
                // 認可キー情報リストを作成
                var info = new DealingInfo()
                {
                    AccessKey = accessKey,
                    DealingId = image.dealing_id,
                    ImageId = image.image_id,
                    ImageSourceType = image.image_source_type,
                    ResultErrorCode = image.result_error_code,
                    ErrorMessage = image.error_message,
                    CreateDateTime = requestDateTime
                };

                // The entry is added before the link lookup, so later images in this response, and
                // later batches, can see it when they build their links.
                MainWindowViewModel.SharedVM.DealingInfoList.Add(info);

                // ・伝票と画像の紐付け情報を保存しておくという故障対応
                // 再表示を行う際に、認可キー取得対象となっている伝票の
                // 伝票IDと画像IDの紐付け情報も必要になるため、セッションへの退避処理だけ行う。
                var imageIdLink = MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList.SingleOrDefault(x => x.ImageId == image.image_id); ;

                // SingleOrDefault expects at most one link per image ID; a new link is only
                // created when none exists, which keeps that rule.
                if (imageIdLink == null)
                {
                    ImageIdLinkDataDto newData = new ImageIdLinkDataDto()
                    {
                        ImageId = image.image_id,
                        ImageSourceType = image.image_source_type,
                        DealingIdList = new List<Guid> { image.dealing_id }
                    };
                    MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList.Add(newData);

                    // 紐付く伝票IDを設定
                    foreach (var info2 in MainWindowViewModel.SharedVM.DealingInfoList.Where(x => x.ImageId == info.ImageId && x.DealingId != info.DealingId))
                    {
                        // Other held dealings that share this image are collected from
                        // DealingInfoList, including entries added earlier in this same response.
                        newData.DealingIdList.Add(info2.DealingId);
                    }
                }
                else
                {
                    // 存在しないときのみ追加
                    if (!imageIdLink.DealingIdExists(image.dealing_id))
                    {
                        // The dealing is appended only when the existing link lacks it, so
                        // repeated fetches do not duplicate IDs.
                        imageIdLink.DealingIdList.Add(image.dealing_id);
                    }
                }

            }
        }
        #endregion

        #region JsonClass

        /// <summary>
        /// 認可キー取得処理用JSON
        /// </summary>
        private class Json
        {
            /// <summary>
            /// リクエスト情報
            /// </summary>
            [DataContract]
            public class RequestDto
            {
                /// <summary>
                /// 会計バージョン
                /// </summary>
                [DataMember(Name = "product_version", Order = 1)]
                public string product_version { get; set; }

                /// <summary>
                /// サブスクリプションID
                /// </summary>
                [DataMember(Name = "svc_contract_id", Order = 2)]
                public string svc_contract_id { get; set; }

                /// <summary>
                /// 事業所トークン
                /// </summary>
                [DataMember(Name = "company_token", Order = 3)]
                public Guid? company_token { get; set; }

                /// <summary>
                /// マイページID
                /// </summary>
                [DataMember(Name = "my_page_user_id", Order = 4)]
                public string my_page_user_id { get; set; }

                /// <summary>
                /// 伝票ID
                /// </summary>
                [DataMember(Name = "dealing_id_list", Order = 5)]
                public Dealing[] dealing_id_list { get; set; }

            }

            /// <summary>
            /// 伝票情報
            /// </summary>
            [DataContract]
            public class Dealing
            {
                /// <summary>
                /// 伝票ID
                /// </summary>
                [DataMember(Name = "dealing_id", Order = 1)]
                public Guid dealing_id { get; set; }
            }

            /// <summary>
            /// 応答データ
            /// </summary>
            [DataContract]
            public class ResponseDto
            {
                /// <summary>
                /// エラー判定
                /// </summary>
                [DataMember]
                public bool has_error { get; set; }

                /// <summary>
                /// エラーコード
                /// </summary>
                [DataMember]
                public string error_code { get; set; }

                /// <summary>
                /// エラー詳細
                /// </summary>
                [DataMember]
                public string error_detail { get; set; }

                /// <summary>
                /// 結果
                /// </summary>
                [DataMember]
                public Result result { get; set; }
            }

            /// <summary>
            /// 結果内容
            /// </summary>
            [DataContract]
            public class Result
            {
                /// <summary>
                /// 伝票
                /// </summary>
                [DataMember]
                public ImageInfo[] image_id_list { get; set; }
            }

            /// <summary>
            /// 伝票情報
            /// </summary>
            [DataContract]
            public class ImageInfo
            {
                /// <summary>
                /// 伝票ID
                /// </summary>
                [DataMember]
                public Guid dealing_id { get; set; }

                /// <summary>
                /// 証憑ID
                /// </summary>
                [DataMember]
                public string image_id { get; set; }

                /// <summary>
                /// 画像ソース区分
                /// </summary>
                [DataMember]
                public int? image_source_type { get; set; }

                /// <summary>
                /// 発行結果エラーコード（未使用）
                /// </summary>
                [DataMember]
                public string result_error_code { get; set; }

                /// <summary>
                /// エラーメッセージ
                /// </summary>
                [DataMember]
                public string error_message { get; set; }
            }
        }

        #endregion

        /// <summary>
        /// 認可キー取得処理の結果
        /// </summary>
        public class GetAccessKeyResult
        {
            /// <summary>
            /// エラー判定
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// The defaults mean a run that never calls the API reports success with an empty
            /// ErrorDetail.
            /// </summary>
            public GetAccessKeyResult()
            {
                this.HasError = false;
                this.ErrorDetail = string.Empty;
            }
        }
    }
}
