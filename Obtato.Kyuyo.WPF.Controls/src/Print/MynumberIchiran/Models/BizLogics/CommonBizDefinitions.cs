namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    /// <summary>
    /// 業務共通ロジックの定義値
    /// </summary>
    public class CommonBizDefinitions
    {
        /// <summary>
        /// デフォルト老人年齢下限
        /// </summary>
        public static readonly int 老人年齢下限 = 70;
        /// <summary>
        /// デフォルト成年年齢下限
        /// </summary>
        public static readonly int 成年年齢下限 = 20;
    }
}
