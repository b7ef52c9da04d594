using System.Runtime.InteropServices;

namespace Obtato.Kaikei.ExtService.InvoiceBangoWebApi
{
    /// <summary>
    /// 適格請求書発行事業者公表サイトのWeb-APIを操作するインターフェース（COMから呼ばれる）
    /// </summary>
    [ComVisible(true)]
    public interface IInvoiceBangoWebApi
    {
        /// <summary>
        /// 登録番号の形式チェック
        /// </summary>
        InvoiceBangoCheckResult CheckInvoiceBangoFormat(string torokuBango);

        /// <summary>
        /// 登録番号から事業者情報を要求する
        /// </summary>
        InvoiceJigyoshaJoho RequestJigyoshaJoho(string torokuBango);
    }

    /// <summary>
    /// 登録番号チェック結果
    /// </summary>
    [ComVisible(true)]
    public enum InvoiceBangoCheckResult : uint
    {
        NoError = 0u,
        Empty = 1u,
        HasError = 0x80000000u,
        FormatError = 0x80000001u,
    }

    /// <summary>
    /// 登録番号WebAPIエラーコード: 1000 + HTTP status for HTTP errors, 1000-1002 for connection, TLS
    /// and timeout failures, 1999 any other transport failure, 2000 no usable registration, 2999 a
    /// reply that could not be read. GetErrorCode relies on Enum.IsDefined over these values.
    /// </summary>
    [ComVisible(true)]
    public enum InvoiceBangoWebApiErrorCode : int
    {
        NoError = 0,
        E0000 = 0,
        E1000 = 1000,
        E1001 = 1001,
        E1002 = 1002,
        E1400 = 1400,
        E1401 = 1401,
        E1403 = 1403,
        E1404 = 1404,
        E1408 = 1408,
        E1413 = 1413,
        E1429 = 1429,
        E1500 = 1500,
        E1502 = 1502,
        E1503 = 1503,
        E1504 = 1504,
        E1999 = 1999,
        E2000 = 2000,
        E2999 = 2999,
    }

    /// <summary>
    /// 適格請求書発行事業者情報構造体
    /// </summary>
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InvoiceJigyoshaJoho
    {
        /// <summary>登録番号</summary>
        public string TorokuBango;
        /// <summary>名称</summary>
        public string Meisho;
        /// <summary>所在地</summary>
        public string Jusho;
        /// <summary>SJIS外の文字を含んでいたか</summary>
        public bool ContainedNonSJISCharacter;
        /// <summary>エラーコード</summary>
        public InvoiceBangoWebApiErrorCode ErrorCode;
    }
}
