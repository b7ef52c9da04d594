namespace Obtato.Kyuyo.Navi
{
    /// <summary>
    /// URL 定数クラス
    /// </summary>
    internal class URLString
    {
        // サポートトップ（ガイドパネルのサポートボタン）
        public const string SupportTop = "https://support.example/payroll/support_top";
    }
}
