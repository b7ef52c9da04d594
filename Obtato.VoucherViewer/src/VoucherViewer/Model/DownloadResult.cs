using System;
using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    /// <summary>
    /// 証憑画像の受信結果
    /// </summary>
    public class DownloadResult
    {
        /// <summary>受信した画像のURIリスト (エラー時は null)</summary>
        public List<Uri> FileUriList { get; set; }

        /// <summary>エラー発生フラグ</summary>
        public bool HasError { get; set; }

        /// <summary>エラーメッセージ</summary>
        public string ErrorMessage { get; set; }

        /// <summary>外部リンク画像フラグ</summary>
        public bool IsExternalImage { get; set; }

        /// <summary>共有時の認証エラーフラグ</summary>
        public bool IsUnauthorizedError { get; set; }

        /// <summary>画像再取得ボタン表示フラグ</summary>
        public bool CanReloadFlag { get; set; }

        /// <summary>起帳リンク表示フラグ</summary>
        public bool IsKichoLinkVisible { get; set; }

        /// <summary>起帳リンクURL</summary>
        public string KichoLinkUrl { get; set; }
    }
}
