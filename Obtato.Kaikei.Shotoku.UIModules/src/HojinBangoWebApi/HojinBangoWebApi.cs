/*
 * Validates a 13-digit corporate number locally and looks up its registered name and address
 * through a web API. Every outcome, including failures, comes back as a HojinJoho whose ErrorCode
 * tells the caller what happened. CheckHojinBangoFormat runs the empty, pattern and check-digit
 * tests without any network access. RequestHojinJoho builds the query URL, sends one GET request,
 * deserializes the XML reply and maps the latest record to a trimmed HojinJoho. No exception
 * escapes RequestHojinJoho: request failures map to 3000-range codes and reply-processing results
 * to 4000-range codes. Instances hold only readonly settings, but each request writes the
 * process-wide ServicePointManager.SecurityProtocol.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;
    using Obtato.Kaikei.Shotoku.UIModules.BasicInfoShotoku.View;

    /// <summary>
    /// 法人番号公表サイトのWeb-APIを操作するクラス
    /// </summary>
    public sealed class HojinBangoWebApi : IHojinBangoWebApi
    {
        /// <summary>
        /// WebAPI用アプリケーションID
        /// </summary>
        private readonly string ApplicationId = "YOUR_APPLICATION_ID";

        /// <summary>
        /// WebAPIバージョン
        /// </summary>
        private readonly string ApiVersion = "4";

        /// <summary>
        /// WebAPI返却データ形式
        /// </summary>
        private readonly string ResponseFormat = "12";

        /// <summary>
        /// WebAPI履歴参照有無
        /// </summary>
        private readonly string HistoryFlag = "0";

        /// <summary>
        /// WebAPI送信UserAgent
        /// </summary>
        private readonly string UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36";

        /// <summary>
        /// WebAPI通信タイムアウト値(ms)
        /// </summary>
        private readonly int ApiRequestTimeout = 5000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HojinBangoWebApi()
        {
        }

        /// <summary>
        /// 法人番号指定検索用webAPI 通信用URLを取得する
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>WebAPI用URL</returns>
        private string GetWebApiUrl(string hojinBango)
        {
            // The base address comes from WebApiAddress.Get keyed by HojinBangoWebApiAddress, with
            // the public endpoint as its second argument, followed by the version segment and four
            // query parameters, e.g. base + "4/num?id=...&number=7123456789012&type=12&history=0";
            // the number is concatenated as given, and RequestHojinJoho does not run
            // CheckHojinBangoFormat itself.
            return string.Concat
            (
                WebApiAddress.Get("HojinBangoWebApiAddress", "https://api.houjin-bangou.nta.go.jp/"), ApiVersion, "/num",
                "?", "id=", ApplicationId,
                "&", "number=", hojinBango,
                "&", "type=", ResponseFormat,
                "&", "history=", HistoryFlag
            );
        }

        /// <summary>
        /// 法人番号のフォーマットをチェックする
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>チェック結果</returns>
        public HojinBangoCheckResult CheckHojinBangoFormat(string hojinBango)
        {
            // Checks run cheapest first and stop at the first failure, so a null or empty value
            // reports Empty rather than FormatError.
            if (string.IsNullOrEmpty(hojinBango))
            {
                return HojinBangoCheckResult.Empty;
            }
            else if (!HojinBangoRegex.IsMatch(hojinBango))
            {
                // The pattern requires exactly thirteen ASCII digits, which lets the check-digit
                // step index positions 0 to 12 and turn each character into 0–9 by subtracting
                // '0'.
                return HojinBangoCheckResult.FormatError;
            }
            else if (!IsValidHoujinBangoCheckDigit(hojinBango))
            {
                return HojinBangoCheckResult.CheckDigitError;
            }

            return HojinBangoCheckResult.NoError;
        }

        /// <summary>
        /// 法人番号の形式を示す正規表現
        /// </summary>
        private static readonly Regex HojinBangoRegex = new Regex(@"^[0-9]{13}$", RegexOptions.Compiled);

        /// <summary>
        /// 法人番号チェックデジット計算を行って、入力値が有効な法人番号かどうか判断する
        /// </summary>
        /// <param name="hojinBango">チェックした法人番号</param>
        /// <returns>checkSumが妥当か</returns>
        private static bool IsValidHoujinBangoCheckDigit(string hojinBango)
        {
            // 1〜13文字目を逆順に、1桁ずつ数値化した配列を作成する
            int[] arrNums = hojinBango.Reverse().ToArray().Select(c => c - '0').ToArray();

            int num, checkSum = 0;
            // After reversal, arrNums[0..11] are the last twelve digits read right to left and
            // arrNums[12] is the leading digit, which is the check digit. Example for
            // 7123456789012: odd positions add 2+0+8+6+4+2=22, even positions add
            // 2×(1+9+7+5+3+1)=52, so checkSum=74; 74%9=2 and 9-2=7, which matches the leading 7.
            for (int i = 0; i < 12; i++)
            {
                num = i + 1;

                // 奇数桁はそのまま加算する
                if ((num % 2) == 1)
                {
                    checkSum = checkSum + arrNums[i];
                }

                // 偶数桁は2倍して加算する
                else
                {
                    checkSum = checkSum + (arrNums[i] * 2);
                }
            }

            // 9からcheckSumを9で割った剰余を引いた値がチェックデジットと一致するか
            return 9 - (checkSum % 9) == arrNums[12];
        }

        /// <summary>
        /// 法人番号から法人情報を要求する
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>法人情報</returns>
        public HojinJoho RequestHojinJoho(string hojinBango)
        {
            // Wraps the inner request so that no exception escapes; every failure becomes a
            // HojinJoho that carries only an ErrorCode.
            try
            {
                return this.RequestHojinJohoInner(hojinBango);
            }
            catch (WebException e)
            {
                // Connect, TLS or timeout failures carry no HTTP status, so they are classified by
                // WebExceptionStatus instead.
                if (e.Status != WebExceptionStatus.ProtocolError)
                {
                    return CreateErrorJoho(GetErrorCode(e));
                }

                // A ProtocolError means the server answered with an error status; that status
                // number becomes a 3000-range code, e.g. 404 becomes E3404.
                HttpWebResponse res = e.Response as HttpWebResponse;
                if (res == null)
                {
                    return CreateErrorJoho(HojinBangoWebApiErrorCode.E3999);
                }
                else
                {
                    return CreateErrorJoho(GetErrorCode(res.StatusCode));
                }
            }
            catch
            {
                // Any other exception from building or sending the request falls back to the
                // generic E3999.
                return CreateErrorJoho(HojinBangoWebApiErrorCode.E3999);
            }
        }

        /// <summary>
        /// 法人番号から法人情報を要求する
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>法人情報</returns>
        private HojinJoho RequestHojinJohoInner(string hojinBango)
        {
            // WebAPIの作成
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(this.GetWebApiUrl(hojinBango));

            // タイムアウト設定
            webRequest.Timeout = this.ApiRequestTimeout;

            // UserAgentを設定をする
            webRequest.UserAgent = this.UserAgent;

            // 使用するTLSのバージョンを設定する
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // APIアクセスの実行
            using (HttpWebResponse res = (HttpWebResponse)webRequest.GetResponse())
            using (Stream resStream = res.GetResponseStream())
            using (StreamReader streamReader = new StreamReader(resStream))
            {
                // This block covers only reading and interpreting the body. Errors from
                // GetResponse itself propagate to RequestHojinJoho and get 3000-range codes, while
                // any exception here becomes E4999.
                try
                {
                    // APIアクセス結果が法人を一件も含まないことが考えられる
                    // TotalCountを確認しての対応を行う
                    ApiResponse payload = XmlSerializeUtility.Deserialize<ApiResponse>(
                        streamReader.ReadToEnd());

                    // A reply containing no corporation is reported as E4000 rather than as a
                    // processing error; if records exist but none has latest equal to "1", First
                    // throws and the catch below returns E4999.
                    if (payload.TotalCount <= 0)
                    {
                        return CreateErrorJoho(HojinBangoWebApiErrorCode.E4000);
                    }
                    
                    // 返却結果から最新の法人情報を取得する
                    HojinJohoResponse data = payload.Data.First(e => e.IsLatest);

                    // 法人の状態で法人番号が法人に紐づいてないものについてはエラー
                    if (new[]{ StatusValue.登記記録の閉鎖等, StatusValue.商号の登記の抹消, StatusValue.削除 }.Any(s => s == data.Status))
                    {
                        // A latest record whose status is registry closure, removal of the
                        // trade-name registration or deletion is treated the same as not found.
                        return CreateErrorJoho(HojinBangoWebApiErrorCode.E4000);
                    }

                    return CreateHojinJoho(data);
                }
                catch
                {
                    return CreateErrorJoho(HojinBangoWebApiErrorCode.E4999);
                }
            }
        }

        /// <summary>
        /// 法人情報レスポンスから法人情報構造体を作成する
        /// </summary>
        /// <param name="response">法人情報レスポンス</param>
        /// <returns>法人情報構造体</returns>
        private static HojinJoho CreateHojinJoho(HojinJohoResponse response)
        {
            // ErrorCode is set to NoError here, which is what separates a successful lookup from
            // the values built by CreateErrorJoho.
            HojinJoho hojinJoho = new HojinJoho
            {
                ErrorCode = HojinBangoWebApiErrorCode.NoError,
                HojinBango = response.CorporateNumber,
            };

            // 名称と所在地はSJISのバイト数で切り詰めて取得する
            hojinJoho.Meisho = StringUtility.TruncateBySJISByte(
                response.Name,
                DataSizeDefs.NameMaxLength * 2);

            // 外国会社等で都道府県名がない場合は国外所在地、それ以外は国内所在地を使用する
            string jusho = string.Empty;
            // Only a foreign company (kind 401) with no prefecture name uses the overseas address.
            // Every other record, including a foreign company that has a prefecture, uses the
            // prefecture, city and street joined by DomesticAddress.
            if (response.CorporateType == CorporateTypeValue.外国会社等 &&
                string.IsNullOrEmpty(response.PrefectureName))
            {
                jusho = response.ForeignAddress;
            }
            else
            {
                jusho = response.DomesticAddress;
            }
            // Both limits are byte counts set at twice the character limit: 150×2 = 300 bytes for
            // the name and 330×2 = 660 bytes for the address, and the 660 applies to an overseas
            // address too.
            hojinJoho.Jusho = StringUtility.TruncateBySJISByte(
                jusho,
                DataSizeDefs.DomesticAddressMaxLength * 2);

            // 文字列中にSJIS外の文字がある場合は全角「・」に置き換える
            hojinJoho.ContainedNonSJISCharacter = false;
            // Replacement runs on the already truncated strings; the |= leaves the flag true if
            // either call returns true.
            hojinJoho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref hojinJoho.Meisho, '・');
            hojinJoho.ContainedNonSJISCharacter |= StringUtility.ReplaceNonSJISCharacter(ref hojinJoho.Jusho, '・');

            return hojinJoho;
        }

        /// <summary>
        /// 法人情報ｴﾗｰ構造体を作成する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>法人情報構造体ｴﾗｰ</returns>
        private static HojinJoho CreateErrorJoho(HojinBangoWebApiErrorCode errorCode)
        {
            // Only ErrorCode is set; HojinBango, Meisho and Jusho stay null and
            // ContainedNonSJISCharacter stays false.
            return new HojinJoho
                {
                    ErrorCode = errorCode
                };
        }

        /// <summary>
        /// HTTPステータスコードを法人番号ｴﾗｰｺｰﾄﾞに変換する
        /// </summary>
        /// <param name="httpStatusCode">HTTPステータスコード</param>
        /// <returns>法人番号ｴﾗｰｺｰﾄﾞ</returns>
        private static HojinBangoWebApiErrorCode GetErrorCode(HttpStatusCode httpStatusCode)
        {
            // Adds 3000 to the status, e.g. 503 → 3503 (E3503); a status with no matching member,
            // such as 418 → 3418, fails the IsDefined check and falls to E3999.
            int intErrorCode = (int)httpStatusCode + 3000;
            
            // 未定義の場合は不明なHTTPエラーをリターン
            if (!Enum.IsDefined(typeof(HojinBangoWebApiErrorCode), intErrorCode))
            {
                return HojinBangoWebApiErrorCode.E3999;
            }

            return (HojinBangoWebApiErrorCode)(intErrorCode);
        }

        /// <summary>
        /// ネットワークエラーを法人番号ｴﾗｰｺｰﾄﾞに変換する
        /// </summary>
        /// <param name="webException">Webリクエスト例外</param>
        /// <returns>法人番号ｴﾗｰｺｰﾄﾞ</returns>
        private static HojinBangoWebApiErrorCode GetErrorCode(WebException webException)
        {
            // Only connect, certificate/secure-channel and timeout failures get their own codes. A
            // timeout here includes the 5000 ms ApiRequestTimeout elapsing, and every other
            // status, such as a name-resolution failure, maps to E3999.
            switch (webException.Status)
            {
                case WebExceptionStatus.ConnectFailure:
                    return HojinBangoWebApiErrorCode.E3000;

                // 証明書・セキュリティチャネルのエラー
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return HojinBangoWebApiErrorCode.E3001;

                case WebExceptionStatus.Timeout:
                    return HojinBangoWebApiErrorCode.E3002;

                default:
                    return HojinBangoWebApiErrorCode.E3999;
            }
        }
    }
}
