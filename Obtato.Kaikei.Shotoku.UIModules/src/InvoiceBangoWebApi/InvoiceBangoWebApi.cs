/*
 * Looks up an invoice registration number over HTTP and turns the reply into an
 * InvoiceJigyoshaJoho. CheckInvoiceBangoFormat only validates the text. RequestJigyoshaJoho builds
 * the URL, sends the request, deserializes the body into ApiResponse and picks the entry flagged
 * latest. It then copies that entry's name and address, truncated and with non-Shift_JIS
 * characters replaced. RequestJigyoshaJoho returns every failure as an error code in the result
 * instead of throwing it: network, HTTP status, parse and no-match failures alike.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    /// <summary>
    /// <see cref="IInvoiceBangoWebApi"/>の実装クラス
    /// </summary>
    public sealed class InvoiceBangoWebApi : IInvoiceBangoWebApi
    {
        private readonly string ApplicationId = "YOUR_APPLICATION_ID";
        private readonly string ApiVersion = "1";
        private readonly string ResponseFormat = "21";
        private readonly string HistoryFlag = "0";
        private readonly string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36";
        /// <summary>
        /// HttpWebRequest.Timeout is in milliseconds, so GetResponse gives up after five seconds;
        /// that surfaces as WebExceptionStatus.Timeout, mapped to E1002.
        /// </summary>
        private readonly int ApiRequestTimeout = 5000;

        /// <summary>
        /// Matches exactly a capital T followed by 13 digits, e.g. T1234567890123; it is compiled
        /// once and shared by all instances.
        /// </summary>
        static readonly Regex InvoiceBangoRegex = new Regex("^T[0-9]{13}$", RegexOptions.Compiled);

        private string CreateRequestUrl(string torokuBango)
        {
            // The base address comes from WebApiAddress under the key InvoiceBangoWebApiAddress,
            // with a built-in default; the number goes into the query as given.
            return $"{WebApiAddress.Get("InvoiceBangoWebApiAddress", "https://web-api.invoice-kohyo.nta.go.jp/")}{ApiVersion}/num?id={ApplicationId}&number={torokuBango}&type={ResponseFormat}&history={HistoryFlag}";
        }

        #region IInvoiceBangoWebApi メンバー

        public InvoiceBangoCheckResult CheckInvoiceBangoFormat(string torokuBango)
        {

            // Null and "" both report Empty before the pattern check, so callers can tell a blank
            // field from a malformed one.
            if (string.IsNullOrEmpty(torokuBango))
            {
                return InvoiceBangoCheckResult.Empty;
            }

            if (!InvoiceBangoRegex.IsMatch(torokuBango))
            {
                return InvoiceBangoCheckResult.FormatError;
            }

            return InvoiceBangoCheckResult.NoError;
        }

        public InvoiceJigyoshaJoho RequestJigyoshaJoho(string torokuBango)
        {
            try
            {
                return RequestJigyoshaJohoInner(torokuBango);
            }
            catch (WebException webException)
            {
                // Failures without an HTTP reply (connect, TLS, timeout and others) are mapped
                // from the status alone.
                if (webException.Status != WebExceptionStatus.ProtocolError)
                {
                    return CreateErrorJoho(GetErrorCode(webException));
                }

                var errorResponse = webException.Response as HttpWebResponse;
                if (errorResponse == null)
                {
                    return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E1999);
                }

                // An error status such as 404 becomes code 1404 if the enum defines it; otherwise
                // it becomes E1999.
                return CreateErrorJoho(GetErrorCode(errorResponse.StatusCode));

            }
            catch
            {
                return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E1999);
            }
        }

        private InvoiceJigyoshaJoho RequestJigyoshaJohoInner(string torokuBango)
        {
            var request = (HttpWebRequest)WebRequest.Create(CreateRequestUrl(torokuBango));
            request.Timeout = ApiRequestTimeout;
            request.UserAgent = this.UserAgent;

            // SecurityProtocol is a process-wide setting, so this assignment applies to every
            // later ServicePointManager connection; it is set before GetResponse opens this one.
            ServicePointManager.SecurityProtocol
                 = SecurityProtocolType.Tls
                 | SecurityProtocolType.Tls11
                 | SecurityProtocolType.Tls12;

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var st = response.GetResponseStream())
            using (var sr = new StreamReader(st))
            {
                // Only parsing and selection sit in this try; WebExceptions from GetResponse above
                // reach the handlers in RequestJigyoshaJoho.
                try
                {
                    var response2 = JsonSerializer.Deserialize<ApiResponse>(sr.ReadToEnd());
                    if (response2.TotalCount <= 0)
                    {
                        return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E2000);  // 該当なし
                    }

                    // First throws when no entry has latest "1" or Data is null, and the catch
                    // below reports that as E2999.
                    var jigyoshaJohoResponse = response2.Data.First(e => e.IsLatest);

                    if (string.IsNullOrEmpty(jigyoshaJohoResponse.DisposalDate) == false ||
                        string.IsNullOrEmpty(jigyoshaJohoResponse.ExpireDate) == false)
                    {
                        // 取消または失効済みの情報
                        return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E2000);  // 該当なし
                    }

                    return CreateJigyoshaJoho(jigyoshaJohoResponse);
                }
                catch
                {
                    return CreateErrorJoho(InvoiceBangoWebApiErrorCode.E2999);
                }
            }
        }


        private static InvoiceJigyoshaJoho CreateJigyoshaJoho(JigyoshaJohoResponse response)
        {
            var jigyoshaJoho = new InvoiceJigyoshaJoho
            {
                ErrorCode = InvoiceBangoWebApiErrorCode.NoError,
                TorokuBango = response.RegistrationNumber,
            };

            // The name is capped at 600 Shift_JIS bytes (300 full-width characters × 2).
            jigyoshaJoho.Meisho = StringUtility.TruncateBySJISByte(response.Name, DataSizeDefs.NameMaxLength * 2);

            // A corporation (kind "2") with a non-empty address uses it; individuals, and
            // corporations with an empty address, fall back to OfficialAddress.
            string addressValue = response.EntityKind == EntityKindValue.法人 && string.IsNullOrEmpty(response.Address) == false
                                ? response.Address
                                : response.OfficialAddress;

            jigyoshaJoho.Jusho = StringUtility.TruncateBySJISByte(addressValue, DataSizeDefs.AddressMaxLength * 2);

            // Truncation runs before replacement; the two results are OR-ed, so the flag ends true
            // if either call returns true.
            jigyoshaJoho.ContainedNonSJISCharacter = false;
            jigyoshaJoho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref jigyoshaJoho.Meisho, '・');
            jigyoshaJoho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref jigyoshaJoho.Jusho, '・');

            return jigyoshaJoho;
        }

        private static InvoiceJigyoshaJoho CreateErrorJoho(InvoiceBangoWebApiErrorCode errorCode)
        {
            return new InvoiceJigyoshaJoho
            {
                ErrorCode = errorCode,
            };
        }

        private static InvoiceBangoWebApiErrorCode GetErrorCode(HttpStatusCode httpStatusCode)
        {
            // Shifts the HTTP status into the 1000 range, e.g. 503 becomes 1503; a value the enum
            // does not define falls back to E1999.
            int value = (int)httpStatusCode + 1000;

            if (!Enum.IsDefined(typeof(InvoiceBangoWebApiErrorCode), value))
            {
                return InvoiceBangoWebApiErrorCode.E1999;
            }

            return (InvoiceBangoWebApiErrorCode)value;
        }

        private static InvoiceBangoWebApiErrorCode GetErrorCode(WebException webException)
        {
            // TrustFailure and SecureChannelFailure share E1001; any status not listed, such as
            // NameResolutionFailure, becomes E1999.
            switch (webException.Status)
            {
                case WebExceptionStatus.ConnectFailure:
                    return InvoiceBangoWebApiErrorCode.E1000;

                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return InvoiceBangoWebApiErrorCode.E1001;

                case WebExceptionStatus.Timeout:
                    return InvoiceBangoWebApiErrorCode.E1002;

                default:
                    return InvoiceBangoWebApiErrorCode.E1999;
            }
        }

        #endregion
    }
}
