/*
 * Works out which voucher image URIs to show for the dealing in CurrentDealingID. It first tries
 * local cache files and, failing that, downloads them. Execute is the entry point. Unless Reload
 * is set, it tries GetCacheImage, which may wait on the shared pre-download and PDF/ZIP extraction
 * workers and may push the dealing to the front of their queue. Otherwise DownloadImage refreshes
 * user info when the access token has changed, then fetches either ledger-posting images or
 * ordinary images after obtaining an access key. Results and errors come back through this
 * object's properties, while MainWindowViewModel.SharedVM keeps token, user and dealing state
 * across calls, so set the input properties before calling Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Obtato.VoucherViewer.Biz.Worker;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.Model.LpDataModel;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.UI.ViewModel;
using static Obtato.VoucherViewer.Common.CacheUtil;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 証憑画像表示
    /// </summary>
    class ViewVoucherImageBiz
    {
        #region プロパティ
        /// <summary>
        /// 選択行の取引ID
        /// 画像表示用呼出し元（取引一覧）
        /// 最前面ポップアップ用呼出し元（レジ明細、最前面ポップアップ一覧）
        /// </summary>
        public Guid CurrentDealingID { get; set; }

        /// <summary>
        /// 画像表示用呼出し元（取引一覧）の最前面ポップアップ用呼出し元（最前面ポップアップ一覧）
        /// </summary>
        public List<Guid> DealingIDList { get; set; }

        /// <summary>
        /// 取引リスト
        /// </summary>
        public List<DealingData> DealingList { get; set; }

        /// <summary>
        /// 事業所トークン
        /// 最前面ポップアップ用呼出し元（レジ明細、最前面ポップアップ一覧）
        /// </summary>
        public Guid JigyoshoToken { get; set; }

        /// <summary>
        /// 事業所名
        /// </summary>
        public string JigyoshoName { get; set; }

        /// <summary>
        /// 最前面ポップアップ用呼出し元（最前面ポップアップ一覧）
        /// </summary>
        public string AccessKey { get; set; }

        /// <summary>
        /// 内部会計ファイルバージョン
        /// 画像表示用呼出し元（取引一覧）
        /// </summary>
        public string KaikeiFileVersion { get; set; }

        /// <summary>
        /// リロードフラグ
        /// 画像再表示用呼出し元（取引一覧）
        /// </summary>
        public bool Reload { get; set; }

        /// <summary>
        /// エラー形式
        /// </summary>
        public VoucherViewerConstants.ErrorType ErrorType { get; set; }

        /// <summary>
        /// エラー発生フラグ
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 証憑画像URIリスト
        /// 正常取得時は、画像URIリスト。
        /// エラー発生時は、null
        /// </summary>
        public List<Uri> VoucherUriList { get; set; }

        /// <summary>
        /// 外部リンク画像表示フラグ
        /// </summary>
        public bool IsExternalImage { get; set; }

        /// <summary>
        /// キャッシュ利用フラグ
        /// </summary>
        public bool UseCacheFile { get; private set; }

        /// <summary>
        /// 操作ログ
        /// </summary>
        public OpeLogging OperationLogging { get; set; }

        /// <summary>
        /// 権限エラーフラグ
        /// </summary>
        public bool IsUnauthorizedError { get; set; }

        /// <summary>
        /// 再表示可能フラグ
        /// </summary>
        public bool CanReloadFlag { get; set; }

        /// <summary>
        /// 起帳リンク表示フラグ
        /// </summary>
        public bool IsKichoLinkVisible { get; set; }

        /// <summary>
        /// 起票リンクURL
        /// </summary>
        public string KichoLinkUrl { get; set; }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewVoucherImageBiz()
        {
            // The defaults describe a state with no error and no cache use. VoucherUriList is left
            // null until Execute fills it.
            CurrentDealingID = Guid.Empty;
            Reload = false;
            HasError = false;
            ErrorMessage = "";
            ErrorType = VoucherViewerConstants.ErrorType.NoneError;
            IsExternalImage = false;
            UseCacheFile = false;
            IsUnauthorizedError = false;
            CanReloadFlag = false;
            IsKichoLinkVisible = false;
            KichoLinkUrl = null;
        }
        #endregion
        #region 公開メソッド
        /// <summary>
        /// 処理実行
        /// </summary>
        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(200, 1), "証憑画像の表示処理を開始します。");

            try
            {
                // Reload true means a forced re-fetch that skips the cache. Otherwise this is a
                // normal receive that may be served from the cache.
                Logger.Instance.Info(string.Format("証憑画像を表示します。[取引ID:{0}][モード:{1}]", CurrentDealingID, Reload ? "リロード" : "受信"));

                // 取引IDがEmptyの場合
                if (CurrentDealingID == Guid.Empty)
                {
                    // An empty ID ends with a null URI list and no error flags. The finally block
                    // still runs, so the shared error-type message is still updated from
                    // ErrorType.
                    Logger.Instance.Debug(new MaintenanceCode(200, 3), "空の取引IDの為処理を中断します。");
                    VoucherUriList = null;
                    return;
                }

                //画像リロードでない場合
                if (Reload == false)
                {
                    //キャッシュの取得に成功した場合
                    if (GetCacheImage() == true)
                    {
                        // A cache hit ends here without any network access. This includes the nff
                        // case, which sets an error but still counts as a hit.
                        return;
                    }
                }

                //取引に紐づく証憑受信
                DownloadResult downloadResult = DownloadImage();

                if (downloadResult.HasError == true)
                {
                    // On failure the result's flags are copied so the screen can offer a reload,
                    // show an authorization error or show the ledger-posting link.
                    OnErrorInitialize(downloadResult.ErrorMessage);
                    IsUnauthorizedError = downloadResult.IsUnauthorizedError;
                    CanReloadFlag = downloadResult.CanReloadFlag;
                    IsKichoLinkVisible = downloadResult.IsKichoLinkVisible;
                    KichoLinkUrl = downloadResult.KichoLinkUrl;

                    // IsExternalImage comes from the shared dealing info, not from the failed
                    // result. It is true only when an entry matches this dealing with image source
                    // type 2. If DownloadImage cleared that list because the access token changed,
                    // this gives false.
                    IsExternalImage = MainWindowViewModel.SharedVM.DealingInfoList.Any(x => x.DealingId == CurrentDealingID && x.ImageSourceType == 2);
                    return;
                }

                // On success the URIs arrive already sorted by path string from the download
                // helpers.
                VoucherUriList = downloadResult.FileUriList;

                IsExternalImage = downloadResult.IsExternalImage;
            }
            //証憑受信系処理以外の例外
            catch (Exception e)
            {
                // DownloadImage catches its own exceptions, so this catch mainly sees failures
                // from the cache path and ends with the generic M002 message.
                Logger.Instance.Error("証憑画像の表示処理中にエラーが発生しました。", e);
                OnErrorInitialize(VoucherViewerConstants.M002);
            }
            finally
            {
                // This runs on every exit path, including the early returns, so
                // SharedVM.ErrorTypeMessage always follows the final ErrorType.
                DisplayErrorTypeMessage();

                Logger.Instance.Debug(new MaintenanceCode(200, 2), "証憑画像の表示処理が完了しました。");
            }
        }

        /// <summary>
        /// キャッシュからの取得処理
        /// </summary>
        /// <returns>キャッシュ取得成功可否</returns>
        public bool GetCacheImage()
        {
            // The cache ID can differ from CurrentDealingID through the image ID link list. Cache
            // file listings use the cache ID, while the existence check, worker checks and
            // document path use CurrentDealingID.
            var cacheDealingId = CacheUtil.GetCacheDealingId(CurrentDealingID, MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList);

            if (FileUtil.CacheFileExists(CurrentDealingID) == false)
            {
                // With no cache file yet, only a dealing that the pre-download worker is
                // processing right now is worth waiting for. Any other dealing is a cache miss.
                if (MainWindowViewModel.SharedVM.PreDownloadWorker.IsProcessingDealingId(CurrentDealingID) == false)
                {
                    return false;
                }

                // Polls every 10 ms until the pre-download worker moves off this dealing.
                while (MainWindowViewModel.SharedVM.PreDownloadWorker.IsProcessingDealingId(CurrentDealingID))
                {
                    System.Threading.Thread.Sleep(10); // 10ms待機
                }
            }

            var cachePathList = FileUtil.GetCacheFile(cacheDealingId);

            var documentFilePath = FileUtil.GetDocumentFilePath(CurrentDealingID);

            // The page count is read from the document file name through Elements. Without a
            // document file it defaults to 1. A value of 0 means the name has no page count yet,
            // and the extraction worker will add one.
            var pageNumber = string.IsNullOrEmpty(documentFilePath) ? 1 : new Elements(documentFilePath).PageNumber;

            if (string.IsNullOrEmpty(documentFilePath) && 0 < cachePathList.Count)
            {
                // With cache images but no source document, the complete ledger-posting cache is
                // consulted. A false result rejects the cache. A true result replaces both the
                // path list and the page count with the ledger data.
                var completeKichoResult = FileUtil.GetCompleteKichoCache(cacheDealingId, out var filePathList, out var kichoPageNumber, true);
                if (completeKichoResult == false)
                {
                    return false;
                }
                else if (completeKichoResult == true)
                {
                    cachePathList = filePathList;
                    pageNumber = kichoPageNumber;
                }
            }

            if (string.IsNullOrEmpty(documentFilePath) && cachePathList.Count == 0)
            {
                // No document and no cache images means there is nothing to show, so Execute falls
                // back to downloading.
                return false;
            }

            // キャッシュファイルが未展開な場合
            if (cachePathList.Count != pageNumber)
            {
                // A cache file count that differs from the page count means extraction is not
                // finished. The worker is chosen from the document's extension: the PDF worker
                // unless the extension is zip.
                var extensionType = FileUtil.GetExtensionType(documentFilePath);

                var extractVoucherWorker = (BaseExtractVoucherWorkerBiz)MainWindowViewModel.SharedVM.ExtractVoucherPdfWorker;
                if (extensionType == ExtensionType.zip)
                {
                    extractVoucherWorker = MainWindowViewModel.SharedVM.ExtractVoucherZipWorker;
                }

                // 表示中の取引IDが展開中でない場合
                if (extractVoucherWorker.IsProcessingDealingId(CurrentDealingID) == false)
                {
                    // 展開を中断して、表示中のキャッシュファイルを展開する
                    extractVoucherWorker.SetTopPriorityDealingId(CurrentDealingID);

                    while (extractVoucherWorker.IsProcessingDealingId(CurrentDealingID) == false)
                    {
                        System.Threading.Thread.Sleep(10); // 10ms待機
                    }
                }

                // A page count of 0 means the worker renames the document to include the real
                // count once it has opened it. Poll the path in 10 ms steps until the renamed file
                // gives a non-zero count.
                if (pageNumber == 0)
                {
                    do
                    {
                        System.Threading.Thread.Sleep(10); // 10ms待機
                        documentFilePath = FileUtil.GetDocumentFilePath(CurrentDealingID);
                        pageNumber = new Elements(documentFilePath).PageNumber;
                    } while (pageNumber == 0);
                }

                while (extractVoucherWorker.IsProcessingDealingId(CurrentDealingID))
                {
                    // For a non-zip worker the list is replaced at once by
                    // FileUtil.CreateCacheDummyPathList and waiting stops. A zip worker is instead
                    // waited on until it finishes the dealing.
                    if (extractVoucherWorker.ExtractExtensionType != ExtensionType.zip)
                    {
                        cachePathList = FileUtil.CreateCacheDummyPathList(CurrentDealingID);
                        break;
                    }

                    System.Threading.Thread.Sleep(10); // 10ms待機
                }

                // ページ数とキャッシュファイル数が一致しない場合
                if (pageNumber != cachePathList.Count)
                {
                    // Re-read the cache folder when the list still does not match the page count,
                    // for example after a zip extraction has just finished.
                    cachePathList = FileUtil.GetCacheFile(cacheDealingId);
                }
            }

            // The first cache file's extension decides the outcome. An nff file sets
            // IsExternalImage and error M015, yet the method still returns true, so Execute does
            // not attempt a download.
            var isNFF = FileUtil.GetExtensionType(cachePathList.First()) == ExtensionType.nff;
            if (isNFF == true)
            {
                IsExternalImage = true;
                OnErrorInitialize(VoucherViewerConstants.M015);
            }
            else
            {
                // User info is refreshed on the side. Its outcome does not affect the cache
                // result.
                GetUserInfoForCache();

                // Sorted by path string, the same ordering the download helpers use for downloaded
                // files.
                VoucherUriList = cachePathList
                    .Select(x => new Uri(x))
                    .OrderBy(x => x.OriginalString)
                    .ToList();

                // External when the first file's name encodes the VoucherManagementServices source
                // type.
                IsExternalImage = new Elements(VoucherUriList.First().OriginalString).ImageSouceType == VoucherImageSourceType.VoucherManagementServices;

                // キャッシュファイルを使用する
                UseCacheFile = true;
            }

            Logger.Instance.Debug(new MaintenanceCode(200, 4), 
                $"キャッシュファイルを使用します。" + Environment.NewLine +
                $"{cachePathList}");

            return true;
        }

        /// <summary>
        /// 画像取得リクエスト
        /// </summary>
        [DataContract]
        public class ImageRequestDto
        {
            /// <summary>
            /// サービス契約ID
            /// 文字数：36
            /// 必須
            /// </summary>
            [DataMember(Name = "svc_contract_id", Order = 1)]
            public string SvcContractID { get; set; }

            /// <summary>
            /// 画像を識別するID
            /// 文字数：36
            /// 必須
            /// </summary>
            [DataMember(Name = "business_data_id", Order = 2)]
            public string BusinessDataID { get; set; }

            /// <summary>
            /// マイページ利用者ID
            /// 文字数：36
            /// 任意
            /// </summary>
            [DataMember(Name = "my_page_user_id", Order = 3)]
            public string MyPageUserID { get; set; }

            /// <summary>
            /// 事業所トークン
            /// 文字数：36
            /// 任意
            /// </summary>
            [DataMember(Name = "company_token", Order = 4)]
            public string CompanyToken { get; set; }

            /// <summary>
            /// 仕訳ID
            /// 文字数：36
            /// 必須
            /// </summary>
            [DataMember(Name = "siwake_id", Order = 5)]
            public string SiwakeID { get; set; }
        }

        /// <summary>
        /// 画像を取得する
        /// </summary>
        /// <returns>ダウンロード結果</returns>
        public DownloadResult DownloadImage()
        {
            DownloadResult retDownloadResult = null;

            Logger.Instance.Debug(new MaintenanceCode(300, 1), "証憑画像の取得処理を開始します。");

            // The image folder is created up front so the later download steps have somewhere to
            // write.
            string folderPath = VoucherViewerConstants.VoucherImageFolderPath;

            if (System.IO.Directory.Exists(folderPath) == false)
            {
                System.IO.Directory.CreateDirectory(folderPath);
            }

            try
            {
                // The access token is read through MMFUtil. An empty token fails with M001 before
                // any request is made.
                string accessToken = MMFUtil.GetAccessToken();

                // アクセストークンが取得できない場合
                if (string.IsNullOrEmpty(accessToken) == true)
                {
                    Logger.Instance.Error("アクセストークンの取得に失敗しました。");

                    return new DownloadResult
                    {
                        FileUriList = null,
                        HasError = true,
                        ErrorMessage = VoucherViewerConstants.M001
                    };
                }

                // ユーザー情報の再取得 (同一アクセストークンの場合はレスポンス速度向上のため処理省略)
                if (MainWindowViewModel.SharedVM.AccessToken != accessToken)
                {
                    // 取引情報をクリアする
                    MainWindowViewModel.SharedVM.DealingInfoList.Clear();

                    // Dealing info and the licence flag are reset before re-fetching. GetUserInfo
                    // stores the new token only on success, so after a failure
                    // SharedVM.AccessToken still differs and the next call retries.
                    MainWindowViewModel.SharedVM.UserHasLicence = false;

                    retDownloadResult = GetUserInfo(accessToken);

                    if (retDownloadResult.HasError == true)
                    {
                        return retDownloadResult;
                    }
                }
                else
                {
                    Logger.Instance.Debug(new MaintenanceCode(300, 3), "取得済みのユーザー情報を使用します。");
                }

                // 元帳への起帳用の証憑の場合
                if (GetActiveSmartEvidenceFlg() == 5)
                {
                    return GetKichoImageFile();
                }

                // The access key must be obtained before GetImageFile runs. A failure here stops
                // the download.
                retDownloadResult = GetAccessKey();

                if (retDownloadResult.HasError == true)
                {
                    return retDownloadResult;
                }

                retDownloadResult = GetImageFile();

                return retDownloadResult;
            }
            catch (Exception e)
            {
                // Any exception in these steps becomes M005, with no reload, authorization or link
                // flags set.
                Logger.Instance.Error("証憑画像の取得処理中にエラーが発生しました。", e);

                return new DownloadResult
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = VoucherViewerConstants.M005
                };
            }
            finally
            {
                Logger.Instance.Debug(new MaintenanceCode(300, 2), "証憑画像の取得処理が完了しました。");
            }
        }

        /// <summary>
        /// ユーザー情報取得
        /// </summary>
        private DownloadResult GetUserInfo(string accessToken)
        {
            // Runs GetUserInfoBiz synchronously. Only on success are the token, user ID and
            // licence stored in SharedVM. The success result is a DownloadResult with no fields
            // set.
            var getUserInfoBiz = new GetUserInfoBiz()
            {
                AccessToken = accessToken,
                OperationLogging = OperationLogging
            };

            getUserInfoBiz.Execute();

            // ユーザー情報の取得に失敗した場合
            if (getUserInfoBiz.Result.HasError == true)
            {
                return new DownloadResult
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = getUserInfoBiz.Result.ErrorDetail
                };
            }

            MainWindowViewModel.SharedVM.AccessToken = accessToken;
            MainWindowViewModel.SharedVM.UserId = getUserInfoBiz.Result.UserID;
            MainWindowViewModel.SharedVM.UserHasLicence = getUserInfoBiz.Result.HasLicence;

            return new DownloadResult();
        }

        /// <summary>
        /// アクセスキー取得
        /// </summary>
        private DownloadResult GetAccessKey()
        {
            // アクセスキーを取得する
            var getAccessKeyBiz = new GetAccessKeyBiz()
            {
                DealingId = CurrentDealingID,
                DealingIdList = DealingIDList,
                DealingList = DealingList,
                JigyoshoToken = JigyoshoToken,
                KaikeiFileVersion = KaikeiFileVersion,
                OperationLogging = OperationLogging
            };

            // Passes the dealing together with its list context and company token. Only the error
            // detail of a failure comes back here; no key value is returned from this method.
            getAccessKeyBiz.Execute();

            // アクセスキーの取得に失敗した場合
            if (getAccessKeyBiz.Result.HasError == true)
            {
                return new DownloadResult
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = getAccessKeyBiz.Result.ErrorDetail
                };
            }

            return new DownloadResult();
        }

        /// <summary>
        /// 画像ファイル受信
        /// </summary>
        /// <returns></returns>
        private DownloadResult GetImageFile()
        {
            // 画像ファイルを取得する
            var getImageFileBiz = new GetImageFileBiz()
            {
                DealingId = CurrentDealingID,
                JigyoshoToken = JigyoshoToken,
                ReloadAccessKey = true,
                KaikeiFileVersion = KaikeiFileVersion,
                OperationLogging = OperationLogging
            };

            // ReloadAccessKey is always true on this path.
            getImageFileBiz.Execute();

            if (getImageFileBiz.Result.HasError == true)
            {
                // A failure carries the authorization and reload flags but not the ledger link
                // fields.
                return new DownloadResult
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = getImageFileBiz.Result.ErrorDetail,
                    IsUnauthorizedError = getImageFileBiz.Result.IsUnauthorizedError,
                    CanReloadFlag = getImageFileBiz.Result.CanReloadFlag
                };
            }

            // Image paths become URIs sorted by their string form, so page order follows the file
            // names.
            return new DownloadResult
            {
                FileUriList = getImageFileBiz.Result.ImagePathList
                    .Select(x => new Uri(x))
                    .OrderBy(x => x.OriginalString)
                    .ToList(),

                IsExternalImage = getImageFileBiz.Result.IsExternalImage
            };
        }

        /// <summary>
        /// 元帳への起票画像
        /// </summary>
        /// <returns></returns>
        private DownloadResult GetKichoImageFile()
        {
            // A two-step fetch. GetKichoImageFileBiz yields presigned URLs, then
            // DownloadKichoImageBiz downloads them. CurrentDealingID serves as the voucher GUID.
            var getKichoImageFileBiz = new GetKichoImageFileBiz()
            {
                JigyoshoToken = JigyoshoToken,
                JigyoshoName = JigyoshoName,
                VoucherGuid = CurrentDealingID,
                OperationLogging = OperationLogging
            };

            getKichoImageFileBiz.Execute();

            if (getKichoImageFileBiz.Result.HasError)
            {
                // Only this first step reports ledger-link visibility and URL for the error
                // screen.
                return new DownloadResult()
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = getKichoImageFileBiz.Result.ErrorDetail,
                    CanReloadFlag = getKichoImageFileBiz.Result.CanReloadFlag,
                    IsKichoLinkVisible = getKichoImageFileBiz.Result.IsKichoLinkVisible,
                    KichoLinkUrl = getKichoImageFileBiz.Result.KichoLinkUrl,
                };
            }

            var downloadKichoImageBiz = new DownloadKichoImageBiz()
            {
                VoucherGuid = CurrentDealingID,
                PresignedUrlList = getKichoImageFileBiz.Result.PresignedUrlList,
                OperationLogging = OperationLogging,
            };

            downloadKichoImageBiz.Execute();

            if (downloadKichoImageBiz.Result.HasError)
            {
                return new DownloadResult()
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = downloadKichoImageBiz.Result.ErrorDetail,
                    CanReloadFlag = downloadKichoImageBiz.Result.CanReloadFlag
                };
            }

            if (downloadKichoImageBiz.Result.ImagePathList == null || downloadKichoImageBiz.Result.ImagePathList.Count == 0)
            {
                // A download that succeeds but yields no images is still treated as error M005.
                return new DownloadResult()
                {
                    FileUriList = null,
                    HasError = true,
                    ErrorMessage = VoucherViewerConstants.M005
                };
            }

            // IsExternalImage is left unset for ledger-posting images.
            return new DownloadResult()
            {
                FileUriList = downloadKichoImageBiz.Result.ImagePathList
                    .Select(x => new Uri(x))
                    .OrderBy(x => x.OriginalString)
                    .ToList()
            };
        }

        /// <summary>
        /// 書類管理サービス出力フラグの取得
        /// </summary>
        /// <returns></returns>
        private int GetActiveSmartEvidenceFlg()
        {
            // Returns the flag of the first DealingList entry whose ID matches CurrentDealingID.
            // It returns 0 when the list is null or nothing matches, which keeps DownloadImage on
            // the normal path.
            if (DealingList == null)
            {
                return 0;
            }

            foreach (var dealingData in DealingList)
            {
                if (dealingData.DealingId == CurrentDealingID)
                {
                    return dealingData.SmartEvidenceFlg;
                }
            }

            return 0;
        }

        /// <summary>
        /// ErrorTypeに対応したメッセージを表示
        /// </summary>
        public void DisplayErrorTypeMessage()
        {
            switch (ErrorType)
            {
                // Only the excluded and type-difference errors carry a shared message. Every
                // other type clears it.
                case VoucherViewerConstants.ErrorType.Excluded:
                case VoucherViewerConstants.ErrorType.TypeDifference:
                    // The message dictionary is keyed by the enum's integer value.
                    MainWindowViewModel.SharedVM.ErrorTypeMessage = VoucherViewerConstants.VOUCHER_ERROR_TYPE_MESSAGE_DIC[(int)ErrorType];
                    break;
                default:
                    MainWindowViewModel.SharedVM.ErrorTypeMessage = string.Empty;
                    break;
            }
        }


        /// <summary>
        /// 証憑キャッシュファイルを使用時のユーザー情報取得処理
        /// </summary>
        private void GetUserInfoForCache()
        {
            // Performs the same refresh as DownloadImage, but every failure is ignored. A missing
            // token returns early, and GetUserInfo's result is discarded.
            string accessToken = MMFUtil.GetAccessToken();

            // アクセストークンが取得できない場合
            if (string.IsNullOrEmpty(accessToken) == true)
            {
                // 特に処理は行わない 取得できないだけでアプリケーションの使用には大きな影響はないため
                return;
            }

            // ユーザー情報の再取得 (同一アクセストークンの場合はレスポンス速度向上のため処理省略)
            if (MainWindowViewModel.SharedVM.AccessToken != accessToken)
            {
                // 取引情報をクリアする
                MainWindowViewModel.SharedVM.DealingInfoList.Clear();

                MainWindowViewModel.SharedVM.UserHasLicence = false;

                GetUserInfo(accessToken);
            }
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// エラー発生時の初期化
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ</param>
        private void OnErrorInitialize(string errorMessage)
        {
            // ErrorType is reset to NoneError, so after any error raised here
            // DisplayErrorTypeMessage clears the shared message.
            VoucherUriList = null;
            HasError = true;
            ErrorMessage = errorMessage;
            ErrorType = VoucherViewerConstants.ErrorType.NoneError;
        }
        #endregion
    }
}
