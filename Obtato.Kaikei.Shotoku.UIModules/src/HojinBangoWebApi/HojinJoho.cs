namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 法人情報構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HojinJoho
    {
        /// <summary>
        /// 法人番号
        /// </summary>
        public string HojinBango;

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
        public HojinBangoWebApiErrorCode ErrorCode;
    }
}
