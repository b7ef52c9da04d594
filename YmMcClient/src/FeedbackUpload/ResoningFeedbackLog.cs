using System.Collections.Generic;
using System.Globalization;

namespace Obtato.MessageCenter.Client.FeedbackUpload
{
    /// <summary>
    /// 推論フィードバックの操作ログの内容: 事業所トークンと、呼んだ API ごとの結果。
    /// 操作ログ (SubTarget) には ToString の文字列を書きます。
    /// </summary>
    public class ResoningFeedbackLog
    {
        private readonly List<string> results = new List<string>();

        /// <summary>事業所のトークン</summary>
        public string JigyoshoToken { get; set; }

        /// <summary>API を呼んだ結果を記録します。</summary>
        public void SetAPIExecuteResult(string operation, bool hasError, string statusCode, string apiName, string errorDetail)
        {
            this.results.Add(string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}/{4}",
                operation, apiName, hasError ? "NG" : "OK", statusCode, errorDetail));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}", this.JigyoshoToken, string.Join("|", this.results));
        }
    }
}
