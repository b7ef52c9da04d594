using System.Runtime.InteropServices;

namespace Obtato.Kaikei.ExtService.HojinBangoWebApi
{
    /// <summary>
    /// 法人番号公表サイトのWeb-APIを操作するインターフェース（COMから呼ばれる）
    /// </summary>
    [ComVisible(true)]
    public interface IHojinBangoWebApi
    {
        /// <summary>
        /// 法人番号の形式チェック
        /// </summary>
        HojinBangoCheckResult CheckHojinBangoFormat(string hojinBango);

        /// <summary>
        /// 法人番号から法人情報を要求する
        /// </summary>
        HojinJoho RequestHojinJoho(string hojinBango);
    }

    /// <summary>
    /// 法人番号チェック結果
    /// </summary>
    [ComVisible(true)]
    public enum HojinBangoCheckResult : uint
    {
        NoError = 0u,
        Empty = 1u,
        HasError = 0x80000000u,
        FormatError = 0x80000001u,
        CheckDigitError = 0x80000002u,
    }

    /// <summary>
    /// 法人番号WebAPIエラーコード: 3000 + HTTP status for HTTP errors, 3000-3002 for connection, TLS
    /// and timeout failures, 3999 any other transport failure, 4000 no usable corporation, 4999 a
    /// reply that could not be read. GetErrorCode relies on Enum.IsDefined over these values.
    /// </summary>
    [ComVisible(true)]
    public enum HojinBangoWebApiErrorCode : int
    {
        NoError = 0,
        E0000 = 0,
        E3000 = 3000,
        E3001 = 3001,
        E3002 = 3002,
        E3400 = 3400,
        E3401 = 3401,
        E3403 = 3403,
        E3404 = 3404,
        E3408 = 3408,
        E3413 = 3413,
        E3429 = 3429,
        E3500 = 3500,
        E3502 = 3502,
        E3503 = 3503,
        E3504 = 3504,
        E3999 = 3999,
        E4000 = 4000,
        E4999 = 4999,
    }

    /// <summary>
    /// 法人情報構造体
    /// </summary>
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HojinJoho
    {
        /// <summary>法人番号</summary>
        public string HojinBango;
        /// <summary>名称</summary>
        public string Meisho;
        /// <summary>所在地</summary>
        public string Jusho;
        /// <summary>SJIS外の文字を含んでいたか</summary>
        public bool ContainedNonSJISCharacter;
        /// <summary>エラーコード</summary>
        public HojinBangoWebApiErrorCode ErrorCode;
    }
}
