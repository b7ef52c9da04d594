namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    /// <summary>
    /// 登録番号チェック結果
    /// </summary>
    public enum InvoiceBangoCheckResult : uint
    {
        /// <summary>
        /// エラーなし
        /// </summary>
        NoError = 0u,

        /// <summary>
        /// 未入力
        /// </summary>
        Empty = 1u,

        /// <summary>
        /// エラーあり
        /// </summary>
        HasError = 0x80000000u,

        /// <summary>
        /// 形式エラー
        /// </summary>
        FormatError = 0x80000001u,
    }
}
