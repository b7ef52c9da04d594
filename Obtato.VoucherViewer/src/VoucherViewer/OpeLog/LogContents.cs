/*
 * Holds one aggregated operation-log record as filled by OpeLogging.WriteOperationLog: timing
 * fields are strings such as 00:01.250[12] (trimmed mean and sample count), sizes such as
 * 1500KB[8], and the cache rate a two-decimal fraction.
 */
using System.Collections.Generic;

namespace Obtato.VoucherViewer.OpeLog
{
    /// <summary>
    /// 操作ログ出力内容
    /// </summary>
    public class LogContents
    {
        /// <summary>
        /// Extra timing entries keyed ImageDisplaySpeed_DL plus the download type number, one per
        /// type that was recorded.
        /// </summary>
        public Dictionary<string, object> DynamicDownload { get; set; }

        public string ImageDisplaySpeed_Cache { get; set; }

        public string ApiSpeed_GetAccessKey { get; set; }

        public string ApiSpeed_GetUserInfo { get; set; }

        public string ApiSpeed_HasChecksum { get; set; }

        public string ApiSpeed_GetImageRespose { get; set; }

        public string ApiSpeed_GetImageStream { get; set; }

        public string ApiSpeed_GetKichoImageResponse { get; set; }

        public string ApiSpeed_GetKichoImageStream { get; set; }

        public string CacheImageUseageRate { get; set; }

        public int ReloadButtonClicked { get; set; }

        public string ImageDisplaySize_Smart { get; set; }

        public string ImageDisplaySize_Kicho { get; set; }
    }
}
