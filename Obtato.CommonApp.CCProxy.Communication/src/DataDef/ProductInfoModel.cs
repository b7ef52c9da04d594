using System;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// データを開く製品の情報です。同じ製品かどうかはレジストリキーだけで判定します。
    /// </summary>
    public class ProductInfoModel
    {
        public string ProductName { get; set; } = string.Empty;

        public string Extension { get; set; } = string.Empty;

        public string RegKey { get; set; } = string.Empty;

        public string OpenExePath { get; set; } = string.Empty;

        public string InstalledPath { get; set; } = string.Empty;

        /// <summary>多重起動できるか(未設定は可)</summary>
        public bool? CanMultipleStarts { get; set; }

        /// <summary>開き方(コンバートするか)</summary>
        public IsConvert OpenMode { get; set; } = IsConvert.Cancel;

        public override bool Equals(object obj)
        {
            var other = obj as ProductInfoModel;
            return other != null && string.Equals(RegKey, other.RegKey, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return (RegKey ?? string.Empty).ToUpperInvariant().GetHashCode();
        }
    }

    /// <summary>
    /// コンバートして開く、そのまま開く、キャンセルのいずれかです。
    /// </summary>
    public enum IsConvert
    {
        Convert = 0,
        NoConvert,
        Cancel
    }
}
