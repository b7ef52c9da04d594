namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 適格請求書発行事業者情報構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InvoiceJigyoshaJoho
    {
        /// <summary>
        /// 登録番号
        /// </summary>
        public string TorokuBango;

        /// <summary>
        /// 名称
        /// </summary>
        public string Meisho;

        /// <summary>
        /// 所在地
        /// </summary>
        public string Jusho;

        /// <summary>
        /// SJIS外の文字を含んでいたか
        /// </summary>
        public bool ContainedNonSJISCharacter;

        /// <summary>
        /// エラーコード
        /// </summary>
        public InvoiceBangoWebApiErrorCode ErrorCode;
    }
}
