namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    /// <summary>
    /// 法人番号チェック結果
    /// </summary>
    public enum HojinBangoCheckResult : uint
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

        /// <summary>
        /// チェックデジットエラー
        /// </summary>
        CheckDigitError = 0x80000002u,
    }
}
