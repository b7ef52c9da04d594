/*
 * Checks whether a voucher file, given by its name and hash, is already registered on the remote
 * service for the caller's company. Execute first fetches the area list and picks the office entry
 * for CompanyToken, and stops if that step records an error. Otherwise it sends a one-image
 * duplication request using that office's BusinessDataID. Both steps write into the same Result
 * object, which is created once in the constructor, so one instance serves one Execute call.
 * AccessToken, CompanyToken, FileName and FileHash must be set before calling Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    public class VoucherFileDuplicationBiz
    {
        /// <summary>
        /// Fixed service cooperation value, passed unchanged on every duplication request.
        /// </summary>
        private const int SERVICE_COOPERATION_ID = 22;

        public string AccessToken { get; set; }

        public Guid CompanyToken { get; set; }

        public string FileName { get; set; }

        public string FileHash { get; set; }

        /// <summary>
        /// Filled by Execute. IsDuplicate is only set on a successful response, so it stays false
        /// whenever HasError is true.
        /// </summary>
        public ResultDto Result { get; set; }

        public VoucherFileDuplicationBiz()
        {
            this.Result = new ResultDto();
        }

        public void Execute()
        {
            // Smart領域一覧取得処理
            var office = this.GetSmartAreaOffiiceData();
            // GetSmartAreaOffiiceData sets HasError on every path that returns null, so this guard
            // keeps the duplication call from running without an office.
            if (this.Result.HasError) return;

            // 重複確認処理
            this.ImageDuplicationExecute(office);
        }

        /// <summary>
        /// Sends the configured file as a single item and maps the response into Result. API errors
        /// and exceptions set HasError and a message, and a matching entry sets IsDuplicate.
        /// </summary>
        private void ImageDuplicationExecute(Office office)
        {
            try
            {
                // リクエストDtoを生成
                var images = new List<SmartImagesDuplicationImageItem>()
                {
                    new SmartImagesDuplicationImageItem()
                    {
                        // Index 1 ties this item to its entry in the response, and the check below
                        // looks for Index 1 again.
                        Index = 1,
                        OriginalFileName = this.FileName,
                        OriginalFileHash = this.FileHash,
                    }
                };

                // WEB通信
                var get = new ImagesDuplication();
                var res = get.Execute(this.AccessToken, this.CompanyToken, office?.BusinessDataID, SERVICE_COOPERATION_ID, images);
                if (res.HasError)
                {
                    ///// API処理失敗
                    Logger.Error(string.Concat(
                        "証憑の重複確認に失敗しました。", Environment.NewLine,
                        res.ErrorCode, "：", res.ErrorDetail));

                    this.Result.HasError = true;
                    // Two known error codes get their own messages. Any other code is formatted
                    // into M307 with the raw code and detail, so code "X" with detail "Y" yields
                    // M307 filled with "X" and "Y".
                    switch (res.ErrorCode)
                    {
                        case "MAINTENANCE_SERVICE":
                            this.Result.ErrorDetail = ViewerStaticString.M306;
                            break;
                        case "NOT_SMART_USER":
                            this.Result.ErrorDetail = ViewerStaticString.M305;
                            break;
                        default:
                            this.Result.ErrorDetail = string.Format(ViewerStaticString.M307, res.ErrorCode, res.ErrorDetail);
                            break;
                    }
                    return;
                }
                else
                {
                    // A duplicate counts only when the response lists an entry with Index 1 and
                    // the same original file name. A null result or a null array leaves
                    // IsDuplicate false, which reads as no duplicate.
                    if (res.Result != null && res.Result.DuplicateImageArray != null &&
                        res.Result.DuplicateImageArray.Any(x => x.Index == 1 && x.OriginalFileName == this.FileName))
                    {
                        ///// 重複確認結果：同ファイルあり
                        this.Result.IsDuplicate = true;
                    }
                }
            }
            #region Exception処理analyze
            catch (System.Net.WebException e)
            {
                Logger.Error("証憑の重複確認時に例外が発生しました。", e);

                this.Result.HasError = true;
                // Timeouts get M302, and every other transport failure status maps to M303. The
                // CDWebException block below applies the same rule.
                if (e.Status == System.Net.WebExceptionStatus.Timeout)
                {
                    // タイムアウトエラー
                    this.Result.ErrorDetail = ViewerStaticString.M302;
                }
                else
                {
                    this.Result.ErrorDetail = ViewerStaticString.M303;
                }
            }
            catch (CDWebException e)
            {
                Logger.Error("証憑の重複確認時に例外が発生しました。", e);

                this.Result.HasError = true;
                if (e.Status == System.Net.WebExceptionStatus.Timeout)
                {
                    // タイムアウトエラー
                    this.Result.ErrorDetail = ViewerStaticString.M302;
                }
                else
                {
                    this.Result.ErrorDetail = ViewerStaticString.M303;
                }
            }
            catch (Exception e)
            {
                // Any other failure ends here with M304, including errors thrown while building
                // the request or reading the response.
                Logger.Error("証憑の重複確認時に例外が発生しました。", e);

                this.Result.HasError = true;
                this.Result.ErrorDetail = ViewerStaticString.M304;
            }
            #endregion
        }

        /// <summary>
        /// Fetches the area list and returns the office whose CompanyToken matches
        /// this.CompanyToken. It returns null after recording an error in Result.
        /// </summary>
        private DataDef.Office GetSmartAreaOffiiceData()
        {
            try
            {
                // WEB通信
                var get = new GetSmartAreaList();
                var res = get.Execute(this.AccessToken);
                if (res.HasError)
                {
                    ///// API処理失敗
                    Logger.Error(string.Concat(
                        "SMART領域一覧取得に失敗しました。", Environment.NewLine,
                        res.ErrorCode, "：", res.ErrorDetail));

                    this.Result.HasError = true;
                    switch (res.ErrorCode)
                    {
                        case "MAINTENANCE_SERVICE":
                            this.Result.ErrorDetail = ViewerStaticString.M306;
                            break;
                        case "NOT_SMART_USER":
                            this.Result.ErrorDetail = ViewerStaticString.M305;
                            break;
                        default:
                            this.Result.ErrorDetail = string.Format(ViewerStaticString.M307, res.ErrorCode, res.ErrorDetail);
                            break;
                    }
                    return null;
                }
                else
                {
                    // Both sides are lowered, so the match ignores case: an entry token "A1B2..."
                    // matches a Guid whose ToString gives "a1b2...". A null OfficeArrayList or
                    // entries with null tokens give no match.
                    var office = res.Result.OfficeArrayList?.FirstOrDefault(x => x.CompanyToken?.ToLower() == this.CompanyToken.ToString().ToLower());
                    if (office == null)
                    {
                        ///// 事業者情報がない場合
                        this.Result.HasError = true;
                        // Unlike the other error paths, this one also fills the link text and URL
                        // for the caller to show.
                        this.Result.ErrorDetail = ViewerStaticString.M315;
                        this.Result.ErrorDetailLinkText = ViewerStaticString.M315_Link;
                        this.Result.ErrorDetailLinkUrl = ViewerStaticString.M315_Url;
                    }

                    return office;
                }
            }
            #region Exception処理analyze
            catch (System.Net.WebException e)
            {
                Logger.Error("SMART領域一覧取得時に例外が発生しました。", e);

                this.Result.HasError = true;
                if (e.Status == System.Net.WebExceptionStatus.Timeout)
                {
                    // タイムアウトエラー
                    this.Result.ErrorDetail = ViewerStaticString.M302;
                }
                else
                {
                    this.Result.ErrorDetail = ViewerStaticString.M303;
                }
            }
            catch (CDWebException e)
            {
                Logger.Error("SMART領域一覧取得時に例外が発生しました。", e);

                this.Result.HasError = true;
                if (e.Status == System.Net.WebExceptionStatus.Timeout)
                {
                    // タイムアウトエラー
                    this.Result.ErrorDetail = ViewerStaticString.M302;
                }
                else
                {
                    this.Result.ErrorDetail = ViewerStaticString.M303;
                }
            }
            catch (Exception e)
            {
                Logger.Error("SMART領域一覧取得時に例外が発生しました。", e);

                this.Result.HasError = true;
                this.Result.ErrorDetail = ViewerStaticString.M304;
            }
            // Reached only after one of the catch blocks, each of which has already set HasError.
            return null;
            #endregion
        }

        /// <summary>
        /// 戻り値クラス
        /// </summary>
        public class ResultDto
        {
            /// <summary>
            /// エラーあり
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// エラーリンク文言
            /// </summary>
            public string ErrorDetailLinkText { get; set; }

            /// <summary>
            /// エラーリンククリック時のURL
            /// </summary>
            public string ErrorDetailLinkUrl { get; set; }

            /// <summary>
            /// 重複確認結果：同一ファイルあり
            /// </summary>
            public bool IsDuplicate { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResultDto()
            {
                // Strings start empty rather than null, so reading them after a successful run
                // yields empty text.
                this.HasError = false;
                this.ErrorDetail = string.Empty;
                this.ErrorDetailLinkText = string.Empty;
                this.ErrorDetailLinkUrl = string.Empty;
                this.IsDuplicate = false;
            }
        }
    }
}
