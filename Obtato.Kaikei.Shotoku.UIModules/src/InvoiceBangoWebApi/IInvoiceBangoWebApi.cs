namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    /// <summary>
    /// 適格請求書発行事業者公表サイトのWeb-APIを操作するインターフェース
    /// </summary>
    public interface IInvoiceBangoWebApi
    {
        /// <summary>
        /// 法人番号のフォーマットをチェックする
        /// </summary>
        /// <param name="torokuBango">法人番号/T+法人番号</param>
        /// <returns>チェック結果</returns>
        InvoiceBangoCheckResult CheckInvoiceBangoFormat(string torokuBango);

        /// <summary>
        /// 法人番号/T+法人番号から法人情報を要求する
        /// </summary>
        /// <param name="torokuBango">法人番号/T+法人番号</param>
        /// <returns>法人情報</returns>
        InvoiceJigyoshaJoho RequestJigyoshaJoho(string torokuBango);
    }
}
