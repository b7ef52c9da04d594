namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    /// <summary>
    /// 法人番号公表サイトのWeb-APIを操作するインターフェース
    /// </summary>
    public interface IHojinBangoWebApi
    {
        /// <summary>
        /// 法人番号のフォーマットをチェックする
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>チェック結果</returns>
        HojinBangoCheckResult CheckHojinBangoFormat(string hojinBango);

        /// <summary>
        /// 法人番号から法人情報を要求する
        /// </summary>
        /// <param name="hojinBango">法人番号</param>
        /// <returns>法人情報</returns>
        HojinJoho RequestHojinJoho(string hojinBango);
    }
}
