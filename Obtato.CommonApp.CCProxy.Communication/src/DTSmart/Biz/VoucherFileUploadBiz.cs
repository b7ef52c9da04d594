/*
 * Uploads one voucher file to the remote service and records the outcome in Result. Execute builds
 * a request from the caller-set properties, reads the whole file at FilePath into memory as Base64
 * text, and passes the request to SetImage with the access token. A failure response is mapped by
 * error code to a message, and for some codes also to a link or a flag. A success copies the
 * returned DealingId into Result. Exceptions from reading the file or from the call are caught in
 * Execute and turned into error messages.
 */
using System;
using System.Linq;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    public class VoucherFileUploadBiz
    {
        public string AccessToken { get; set; }

        public Guid DealingId { get; set; }

        public Guid CompanyToken{ get; set; }

        public int VoucherDivision { get; set; }

        public int VoucherType { get; set; }

        public int EBookLegalType { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Created once in the constructor and filled by Execute. On success DealingId holds the
        /// service's value; on failure HasError and ErrorDetail are set.
        /// </summary>
        public ResultDto Result { get; set; }

        public VoucherFileUploadBiz()
        {
            this.Result = new ResultDto();
        }

        public void Execute()
        {
            SmartSetImageResponseDto res = null;

            try
            {
                // 証憑登録リクエストDtoを生成
                var dto = new SmartSetImageRequestDto()
                {
                    CompanyToken = this.CompanyToken,
                    VoucherType = this.VoucherType,
                    VoucherDivision = this.VoucherDivision,
                };
                // Zero or a negative value is sent as null, so 0 becomes null while 2 is sent as
                // 2.
                dto.EBookLegalType = this.EBookLegalType > 0 ? this.EBookLegalType : (int?)null;
                dto.FileName = this.FileName;
                // An unset DealingId (Guid.Empty) is sent as null rather than as an all-zero
                // identifier.
                dto.DealingId = Guid.Empty == this.DealingId ? ((Guid?)null) : this.DealingId;
                // The file is read inside the try, so a missing or unreadable file ends in the
                // general catch with M304.
                dto.ImageDataBase64 = CreateBase64EncodeText(this.FilePath);

                // WEB通信
                var set = new SetImage();
                res = set.Execute(this.AccessToken, dto);
                if (res.HasError)
                {
                    ///// API処理失敗
                    Logger.Error(string.Concat(
                        "証憑アップロードに失敗しました。", Environment.NewLine,
                        res.ErrorCode, "：", res.ErrorDetail));

                    this.Result.HasError = true;
                    // Some codes share a message, as with the two maintenance codes.
                    // RegisteredFlag and SummaryDealingFlag give callers a flag to test besides
                    // the message text.
                    switch (res.ErrorCode)
                    {
                        case "MAINTENANCE_SERVICE":
                        case "50301":
                            this.Result.ErrorDetail = ViewerStaticString.M306;
                            break;
                        case "NOT_SMART_USER":
                            this.Result.ErrorDetail = ViewerStaticString.M305;
                            break;
                        // Besides the message, this case sets RegisteredFlag.
                        case "E99999-132":
                            // 登録済みの利用者IDが指定された
                            this.Result.ErrorDetail = ViewerStaticString.M311;
                            this.Result.RegisteredFlag = true;
                            break;
                        case "E99999-135": // 証憑を取引に追加しようとしたが、証憑未登録取引ではない
                            this.Result.ErrorDetail = ViewerStaticString.M316;
                            this.Result.SummaryDealingFlag = true;
                            break;
                        // The two PDF codes and 40140 also set link text and a URL alongside the
                        // message.
                        case "40410":
                            // Faild to PDF conversion
                            this.Result.ErrorDetail = ViewerStaticString.M312;
                            this.Result.ErrorDetailLinkText = ViewerStaticString.M312_Link;
                            this.Result.ErrorDetailLinkUrl = ViewerStaticString.M312_Url;
                            break;
                        case "40420":
                            //  Faild to PDF size conversion
                            this.Result.ErrorDetail = ViewerStaticString.M313;
                            this.Result.ErrorDetailLinkText = ViewerStaticString.M313_Link;
                            this.Result.ErrorDetailLinkUrl = ViewerStaticString.M313_Url;
                            break;
                        case "40130":
                            // Upload file format invalid
                            this.Result.ErrorDetail = ViewerStaticString.M317;
                            break;
                        case "40140":
                            // The bankbook image type or bank type is not set correctly.
                            this.Result.ErrorDetail = ViewerStaticString.M318;
                            this.Result.ErrorDetailLinkText = ViewerStaticString.M318_Link;
                            this.Result.ErrorDetailLinkUrl = ViewerStaticString.M318_Url;
                            break;
                        default:
                            // Any code not listed falls through to M307, formatted with the raw
                            // code and detail.
                            this.Result.ErrorDetail = string.Format(ViewerStaticString.M307, res.ErrorCode, res.ErrorDetail);
                            break;
                    }
                    return;
                }
                else
                {
                    // Success path. Result.DealingId keeps Guid.Empty until the response value is
                    // copied here.
                    this.Result.DealingId = res.Result.DealingId;
                }
            }
            #region Exception処理analyze
            catch (System.Net.WebException e)
            {
                Logger.Error("証憑アップロード時に例外が発生しました。", e);

                this.Result.HasError = true;
                // Timeouts map to M302 and other transport statuses to M303. The CDWebException
                // block below applies the same rule.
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
                Logger.Error("証憑アップロード時に例外が発生しました。", e);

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
                Logger.Error("証憑アップロード時に例外が発生しました。", e);

                this.Result.HasError = true;
                this.Result.ErrorDetail = ViewerStaticString.M304;
            }
            #endregion
        }

        /// <summary>
        /// Reads the whole file into one byte array and returns it as Base64 text. Exceptions
        /// propagate to Execute, and GC.Collect runs in finally whether the read succeeds or not.
        /// </summary>
        private string CreateBase64EncodeText(string filePath)
        {
            try
            {
                using (var file = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The buffer is sized from the file length up front, so the whole file is held
                    // in memory at once. Its Base64 copy is about four thirds of that size.
                    int nlen = (int)file.Length;
                    // ファイル格納用
                    byte[] rbuf = new byte[nlen];
                    int noldlen = 0;
                    int nNowCount;
                    int nTotalCount = nlen;
                    // 読み込みバイト数を指定
                    int npackage = 1024 * 1000 * 8;

                    while (nTotalCount > 0)
                    {
                        // 残りのファイルデータ読み込み
                        nNowCount = file.Read(rbuf, noldlen, Math.Min(npackage, nTotalCount));
                        nTotalCount -= nNowCount;
                        noldlen += nNowCount;
                    }

                    file.Close();
                    file.Dispose();

                    return Convert.ToBase64String(rbuf);
                }
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// 戻り値クラス
        /// </summary>
        public class ResultDto
        {
            /// <summary>
            /// エラー発生
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// エラー詳細リンク文言
            /// </summary>
            public string ErrorDetailLinkText { get; set; }

            /// <summary>
            /// エラー詳細リンクURL
            /// </summary>
            public string ErrorDetailLinkUrl { get; set; }

            public Guid DealingId { get; set; }

            /// <summary>
            /// 「登録済みの利用者IDが指定された」のエラーかどうか
            /// </summary>
            public bool RegisteredFlag { get; set; }

            /// <summary>
            /// 証憑を取引に追加エラーかどうか
            /// </summary>
            public bool SummaryDealingFlag { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResultDto()
            {
                // ErrorDetailLinkText and ErrorDetailLinkUrl are not set here, so they stay null
                // unless one of the linked error codes sets them.
                this.HasError = false;
                this.ErrorDetail = string.Empty;
                this.DealingId = Guid.Empty;
                this.RegisteredFlag = false;
                this.SummaryDealingFlag = false;
            }
        }
    }
}
