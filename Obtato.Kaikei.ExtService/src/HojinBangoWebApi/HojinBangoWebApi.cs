/*
 * Checks 13-digit corporate numbers and fetches one corporation's name and address from a web API
 * whose XML reply is deserialized into ApiResponse. CheckHojinBangoFormat runs three tests in
 * order: blank, then pattern, then check digit. RequestHojinJoho builds the query URL, sends the
 * request with a 5-second timeout and turns the latest returned record into a HojinJoho. Every
 * failure becomes a HojinJoho that carries only an error code: transport and HTTP errors fall in
 * the 3000 range, a miss or closed record gives E4000, and any fault while reading the reply gives
 * E4999.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Obtato.Kaikei.ExtService.Utility;

namespace Obtato.Kaikei.ExtService.HojinBangoWebApi
{
    /// <summary>
    /// COM clients find the class by this fixed GUID, so changing it breaks existing registrations.
    /// </summary>
    [Guid("BE61484A-82FD-4f49-AE3D-A368EDF41118")]
    [ComVisible(true)]

    public sealed class HojinBangoWebApi : IHojinBangoWebApi
    {
        /// <summary>
        /// GetWebApiUrl puts these four strings into the id, path version, type and history parts
        /// of the URL, unchanged on every request.
        /// </summary>
        private readonly string ApplicationId = "YOUR_APPLICATION_ID";
        private readonly string ApiVersion = "4";
        /// <summary>
        /// Whatever format this selects, the reply goes to the XML deserializer, so it must yield
        /// XML that ApiResponse maps.
        /// </summary>
        private readonly string ResponseFormat = "12";
        private readonly string HistoryFlag = "0";
        private readonly string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36";
        /// <summary>
        /// Milliseconds for HttpWebRequest.Timeout; when it runs out, GetResponse throws a
        /// WebException with status Timeout, which maps to E3002.
        /// </summary>
        private readonly int ApiRequestTimeout = 5000;

        /// <summary>
        /// Static and compiled once, then shared by all instances; it admits thirteen digits 0-9
        /// with no hyphens or spaces.
        /// </summary>
        private static readonly Regex HojinBangoRegex = new Regex(@"^[0-9]{13}$", RegexOptions.Compiled);

        private string GetWebApiUrl(string hojinBango)
        {
            // The version is appended directly after the address from WebApiAddress.Get, so that
            // address must end in a slash. The number is inserted as given, without escaping.
            return $@"{WebApiAddress.Get("HojinBangoWebApiAddress", "https://api.houjin-bangou.nta.go.jp/")}{ApiVersion}/num?id={ApplicationId}&number={hojinBango}&type={ResponseFormat}&history={HistoryFlag}";
        }

        /// <summary>
        /// 法人番号の形式チェック
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>
        /// チェック結果
        /// </returns>
        public HojinBangoCheckResult CheckHojinBangoFormat(string hojinBango)
        {
            // 空の場合はそのまま返す
            if (String.IsNullOrEmpty(hojinBango))
            {
                return HojinBangoCheckResult.Empty;
            }
            // 形式チェック
            if (!HojinBangoRegex.IsMatch(hojinBango))
            {
                // Failing here keeps wrong lengths and non-digits away from
                // IsValidHoujinBangoCheckDigit, which indexes all 13 positions.
                return HojinBangoCheckResult.FormatError;
            }
            // チェック用の数字を検証する
            if (!IsValidHoujinBangoCheckDigit(hojinBango))
            {
                return HojinBangoCheckResult.CheckDigitError;
            }
            return HojinBangoCheckResult.NoError;
        }

        /// <summary>
        /// 最上位を除く12桁の数字について、下の桁から数えて奇数桁目の数字の和及び偶数桁目の数字に2を乗じた数の和を求め、9-(和 mod 9)を算出します。
        /// この算出した値を、法人番号の最上位1桁の数字であるチェック用の数字と比較します。
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>チェック用の数字が一致するか</returns>
        private static bool IsValidHoujinBangoCheckDigit(string hojinBango)
        {
            // 13桁の数字列をリバースして配列化
            var hojinBangoNumeric = hojinBango.Reverse().ToArray().Select(c => c - '0').ToArray();
            // 最上位桁（チェック用の数字）は計算に含めない
            var sum = 0;
            // Indices 0 to 11 are the twelve lower digits. Index 12, the leading check digit, is
            // read only in the final comparison.
            for (var i = 0; i < 12; i++)
            {
                // target is the 1-based position counted from the rightmost digit. Index 0 gets
                // weight 1, index 1 gets weight 2, and the weights keep alternating.
                var target = i + 1;
                // (下から)奇数桁目の場合は合計に足し算
                if ((target % 2) == 1)
                {
                    sum += hojinBangoNumeric[i];
                }
                // (下から)偶数桁目の数字に2を乗じた数を足し算
                else
                {
                    // A doubled digit is not reduced, so a 9 adds 18; the mod 9 below absorbs the
                    // size of the sum.
                    sum += (hojinBangoNumeric[i] * 2);
                }
            }
            // Example: for 9234567890123, the twelve digits 234567890123 give a weighted sum of
            // 72; 72 mod 9 = 0 and 9 - 0 = 9, which matches the leading 9. The result ranges over
            // 1–9, so a check digit of 0 never passes.
            return ((9 - (sum % 9)) == hojinBangoNumeric[12]);
        }

        /// <summary>
        /// 法人番号システムのWeb-APIを使用して、法人の情報を取得する
        /// </summary>
        /// <param name="hojinBango">13桁の法人番号</param>
        /// <returns>法人情報</returns>
        public HojinJoho RequestHojinJoho(string hojinBango)
        {
            // WebRequest.Create and GetResponse lie outside the inner try, so their exceptions
            // arrive here. Parse errors were already turned into E4999 inside.
            try
            {
                return RequestHojinJohoInner(hojinBango);
            }
            catch (WebException e)
            {
                // Statuses such as connection, TLS or timeout failures carry no HTTP reply, so the
                // WebException overload maps them.
                if (e.Status != WebExceptionStatus.ProtocolError)
                    return CreateErrorJoho(GetErrorCode(e));

                // With ProtocolError the server answered with an error status, for example 404,
                // and the response holds that code.
                var httpWebResponse = e.Response as HttpWebResponse;

                if (httpWebResponse == null)
                {
                    return CreateErrorJoho(HojinBangoWebApiErrorCode.E3999);
                }
                return CreateErrorJoho(GetErrorCode(httpWebResponse.StatusCode));
            }
            catch
            {
                // Any other exception, such as a malformed URL rejected by WebRequest.Create,
                // becomes E3999, so no exception reaches the COM caller.
                return CreateErrorJoho(HojinBangoWebApiErrorCode.E3999);
            }
        }

        private HojinJoho RequestHojinJohoInner(string hojinBango)
        {
            var requestUrl = GetWebApiUrl(hojinBango);
            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.Timeout = ApiRequestTimeout;
            request.UserAgent = UserAgent;
            // SecurityProtocol is process-wide, so this setting also governs later connections in
            // the process. It is set before GetResponse opens the connection.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // The using blocks dispose the reader, the stream and the response even when a return
            // inside the try exits early.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    var apiResponse = XmlSerializeUtility.Deserialize<ApiResponse>(reader.ReadToEnd());
                    // A count of zero or less means no match, and it is reported as E4000 rather
                    // than as a parse failure.
                    if (apiResponse.TotalCount <= 0)
                    {
                        return CreateErrorJoho(HojinBangoWebApiErrorCode.E4000);
                    }

                    // 過去の履歴情報は0で返ってくるらしいので、取得した情報の最新情報フラグを見て目的のレスポンスを探す
                    var data = apiResponse.Data.First(e => e.IsLatest);
                    // 登記記録の閉鎖等・削除は返ってくるはずはないが実際どうなるか分からないので安全側に倒しておく
                    var invalidStatus = new[] { StatusValue.登記記録の閉鎖等, StatusValue.商号の登記の抹消, StatusValue.削除 };
                    // Codes 21, 81 and 99 are refused like a miss, and every other code is
                    // accepted. If no record has latest = 1, or Data is null, First throws and the
                    // catch below returns E4999.
                    if (invalidStatus.Any(s => s == data.Status))
                    {
                        return CreateErrorJoho(HojinBangoWebApiErrorCode.E4000);
                    }
                    return CreateHojinJoho(data);
                }
                catch
                {
                    // Exceptions from CreateHojinJoho also land here.
                    return CreateErrorJoho(HojinBangoWebApiErrorCode.E4999);
                }
            }
        }

        /// <summary>
        /// The name is cut to 300 Shift_JIS bytes (150 × 2) and the address to 660 (330 × 2) before
        /// unrepresentable characters are replaced.
        /// </summary>
        private static HojinJoho CreateHojinJoho(HojinJohoResponse response)
        {
            var joho = new HojinJoho
            {
                ErrorCode = HojinBangoWebApiErrorCode.NoError,
                HojinBango = response.CorporateNumber,
            };

            joho.Meisho = StringUtility.TruncateBySJISByte(response.Name, DataSizeDefs.NameMaxLength * 2);

            string jusho ="";
            // The foreign address is used only when the prefecture is blank and the kind is 401.
            // Every other case uses the concatenated domestic address, which is an empty string
            // when all three of its parts are null.
            if( string.IsNullOrEmpty(response.PrefectureName) && (response.CorporateType == CorporateTypeValue.外国会社等) )
            {
                jusho = response.ForeignAddress;
            }
            else
            {
                jusho = response.DomesticAddress;
            }
            joho.Jusho = StringUtility.TruncateBySJISByte(jusho, DataSizeDefs.DomesticAddressMaxLength * 2);

            // The flag ends true if either field had a character replaced.
            joho.ContainedNonSJISCharacter = false;
            // Meisho and Jusho are passed by ref, so they must stay fields; ref cannot take a
            // property.
            joho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref joho.Meisho);
            joho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref joho.Jusho);

            return joho;
        }

        /// <summary>
        /// Name, address and number keep their defaults here; only ErrorCode carries meaning.
        /// </summary>
        private static HojinJoho CreateErrorJoho(HojinBangoWebApiErrorCode errorCode)
        {
            return new HojinJoho
            {
                ErrorCode = errorCode,
            };
        }

        // webAPIはHTTPステータスを返す仕様となっているが、1xxなどはHttpWebRequestが例外を投げるのでそれ以外を2XX以上と仮定している 
        private static HojinBangoWebApiErrorCode GetErrorCode(HttpStatusCode httpStatusCode)
        {
            // Adding 3000 to the HttpStatusCode keeps the enum type, so 404 becomes 3404 after the
            // cast.
            var ret = (int)(httpStatusCode + 3000);
            // A sum with no matching member falls back to E3999. Mapping a new status only needs a
            // member whose value is 3000 plus the code.
            if (!Enum.IsDefined(typeof(HojinBangoWebApiErrorCode), ret))
            {
                return HojinBangoWebApiErrorCode.E3999;
            }
            return (HojinBangoWebApiErrorCode)ret;
        }

        /// <summary>
        /// Only three transport failures get their own codes, and TrustFailure and
        /// SecureChannelFailure share E3001.
        /// </summary>
        private static HojinBangoWebApiErrorCode GetErrorCode(WebException webException)
        {
            switch (webException.Status)
            {
                case WebExceptionStatus.ConnectFailure:
                    // 接続に失敗した場合
                    return HojinBangoWebApiErrorCode.E3000;
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return HojinBangoWebApiErrorCode.E3001;
                case WebExceptionStatus.Timeout:
                    // タイムアウト
                    return HojinBangoWebApiErrorCode.E3002;
                default:
                    // Others, such as name resolution failures, end here.
                    return HojinBangoWebApiErrorCode.E3999;
            }
        }
    }
}
