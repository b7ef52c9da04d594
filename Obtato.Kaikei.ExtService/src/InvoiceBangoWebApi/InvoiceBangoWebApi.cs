/*
 * Checks invoice registration numbers, a T followed by 13 digits, and looks up the registered
 * business through a JSON web API, following the same request flow as HojinBangoWebApi. Transport
 * and HTTP failures map to the 1000 range, and a missing, revoked or expired registration maps to
 * E2000. An unreadable reply maps to E2999. Each of these comes back as an InvoiceJigyoshaJoho
 * with only ErrorCode set. On success, the latest record's name and address are cut to Shift_JIS
 * byte limits and cleaned of unrepresentable characters.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Obtato.Kaikei.ExtService.Utility;

namespace Obtato.Kaikei.ExtService.InvoiceBangoWebApi
{
    /// <summary>
    /// COM clients find the class by this fixed GUID, so it must not change.
    /// </summary>
    [Guid("81ADFCEE-1782-4d54-8394-ACB1A0B7F123")]
    [ComVisible(true)]
    public sealed class InvoiceBangoWebApi : IInvoiceBangoWebApi
    {
        private readonly string ApplicationId = "YOUR_APPLICATION_ID";
        private readonly string ApiVersion = "1";
        /// <summary>
        /// The reply goes to the JSON deserializer, so this format must yield JSON that ApiResponse
        /// maps.
        /// </summary>
        private readonly string ResponseFormat = "21";
        private readonly string HistoryFlag = "0";
        private readonly string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36";
        private readonly int ApiRequestTimeout = 5000;

        /// <summary>
        /// Requires a capital T, so a lowercase t or the bare 13 digits fail. No check digit is
        /// verified.
        /// </summary>
        private static readonly Regex InvoiceBangoRegex = new Regex(@"^T[0-9]{13}$", RegexOptions.Compiled);

        private string CreateRequestUrl(string torokuBango)
        {
            // The address from WebApiAddress.Get must end in a slash, because the version is
            // appended right after it.
            return $@"{WebApiAddress.Get("InvoiceBangoWebApiAddress", "https://web-api.invoice-kohyo.nta.go.jp/")}{ApiVersion}/num?id={ApplicationId}&number={torokuBango}&type={ResponseFormat}&history={HistoryFlag}";
        }

        /// <summary>
        /// Blank input gives Empty and a pattern mismatch gives FormatError; there is no
        /// check-digit result.
        /// </summary>
        public InvoiceBangoCheckResult CheckInvoiceBangoFormat(string torokuBango)
        {
            if (String.IsNullOrEmpty(torokuBango))
            {
                return InvoiceBangoCheckResult.Empty;
            }
            if (!InvoiceBangoRegex.IsMatch(torokuBango))
            {
                return InvoiceBangoCheckResult.FormatError;
            }
            return InvoiceBangoCheckResult.NoError;
        }

        /// <summary>
        /// 適格請求書発行事業者公表システムのWeb-APIを使用して事業者情報を取得し返却。
        /// </summary>
        /// <param name="torokuBango">14桁の登録番号</param>
        /// <returns>事業者情報</returns>
        public InvoiceJigyoshaJoho RequestJigyoshaJoho(string torokuBango)
        {
            // Exceptions from creating and sending the request arrive here. Parse faults were
            // already turned into E2999 inside.
            try
            {
                return RequestJigyoshaJohoInner(torokuBango);
            }
            catch (WebException e)
            {
                if (e.Status != WebExceptionStatus.ProtocolError)
                    return CreateErrorJoho(GetErrorCode(e));

                var httpWebResponse = e.Response as HttpWebResponse;

                if (httpWebResponse == null)
                {
                    return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E1999);
                }
                // GetErrorCode offsets the HTTP status into the 1000 range.
                return CreateErrorJoho(GetErrorCode(httpWebResponse.StatusCode));
            }
            catch
            {
                // Any other exception becomes E1999, so none reaches the COM caller.
                return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E1999);
            }
        }

        private InvoiceJigyoshaJoho RequestJigyoshaJohoInner(string torokuBango)
        {
            var requestUrl = CreateRequestUrl(torokuBango);
            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.Timeout = ApiRequestTimeout;
            request.UserAgent = UserAgent;
            // Sets the same process-wide TLS flags as HojinBangoWebApi, before GetResponse
            // connects.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    // The body is read whole and re-encoded as UTF-8 for
                    // DataContractJsonSerializer.
                    var apiResponse = JsonSerializer.Deserialize<ApiResponse>(reader.ReadToEnd());
                    // A count of zero or less is a miss and is reported as E2000.
                    if (apiResponse.TotalCount <= 0)
                    {
                        return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E2000);
                    }

                    // 過去の履歴情報は0で返ってくるらしいので、取得した情報の最新情報フラグを見て目的のレスポンスを探す
                    var buf = apiResponse.Data.First(e => e.IsLatest);
                    // 抹消・失効のデータが返ってくることは想定しにくいが、きちんと抹消・失効していないかチェックする
                    if (!String.IsNullOrEmpty(buf.DisposalDate) || !String.IsNullOrEmpty(buf.ExpireDate))
                    {
                        // Any non-empty disposal or expiry date counts as no longer registered.
                        // Status is not consulted.
                        return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E2000);
                    }
                    return CreateJigyoshaJoho(buf);
                }
                catch
                {
                    // Also catches a missing latest record, a null Data array and faults in
                    // CreateJigyoshaJoho.
                    return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E2999);
                }
            }
        }

        /// <summary>
        /// APIのレスポンスから結果ステータス・事業者名称（屋号）・事業者住所を詰め替えて返します
        /// </summary>
        /// <param name="response">事業者情報のレスポンス</param>
        /// <returns>結果ステータス・事業者名称（屋号）・事業者住所</returns>
        private static InvoiceJigyoshaJoho CreateJigyoshaJoho(JigyoshaJohoResponse response)
        {
            var joho = new InvoiceJigyoshaJoho
            {
                ErrorCode = InvoiceBangoWebApiErrorCode.NoError,
                TorokuBango = response.RegistrationNumber,
            };

            // Limits are 300 × 2 = 600 bytes for the name and 600 × 2 = 1200 for the address.
            joho.Meisho = StringUtility.TruncateBySJISByte(response.Name, DataSizeDefs.NameMaxLength * 2);

            // Kind 2 prefers the head office address when present. Individuals, and corporations
            // with an empty address, get OfficialAddress, and a null there passes through
            // truncation and replacement as null.
            var jusho = (response.EntityKind == EntityKindValue.法人)
                && !string.IsNullOrEmpty(response.Address)
                ? response.Address : response.OfficialAddress;
            joho.Jusho = StringUtility.TruncateBySJISByte(jusho, DataSizeDefs.AddressMaxLength * 2);

            // The flag ends true if either field had a character replaced. Meisho and Jusho must
            // stay fields for ref to compile.
            joho.ContainedNonSJISCharacter = false;
            joho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref joho.Meisho);
            joho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref joho.Jusho);
            return joho;
        }

        // エラー戻り値時に使用する
        private static InvoiceJigyoshaJoho CreateErrorJoho(InvoiceBangoWebApiErrorCode errorCode)
        {
            return new InvoiceJigyoshaJoho
            {
                ErrorCode = errorCode,
            };
        }

        // webAPIはHTTPステータスを返す仕様となっているが、1xxなどはHttpWebRequestが例外を投げるのでそれ以外を2XX以上と仮定している 
        private static InvoiceBangoWebApiErrorCode GetErrorCode(HttpStatusCode httpStatusCode)
        {
            // The status plus 1000 keeps the enum type, so 404 becomes 1404. Any sum without an
            // enum member falls back to E1999.
            var ret = (int)(httpStatusCode + 1000);
            if (!Enum.IsDefined(typeof(InvoiceBangoWebApiErrorCode), ret))
            {
                return InvoiceBangoWebApiErrorCode.E1999;
            }
            return (InvoiceBangoWebApiErrorCode)ret;
        }

        /// <summary>
        /// TrustFailure and SecureChannelFailure share E1001, and any status not listed maps to
        /// E1999.
        /// </summary>
        private static InvoiceBangoWebApiErrorCode GetErrorCode(WebException webException)
        {
            switch(webException.Status)
            {
                case WebExceptionStatus.ConnectFailure:
                    // 接続に失敗した場合
                    return InvoiceBangoWebApiErrorCode.E1000;
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return InvoiceBangoWebApiErrorCode.E1001;
                case WebExceptionStatus.Timeout:
                    // タイムアウト
                    return InvoiceBangoWebApiErrorCode.E1002;
                default:
                    return InvoiceBangoWebApiErrorCode.E1999;
            }
        }
    }
}
