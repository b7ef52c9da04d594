namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    /// <summary>
    /// PCdesk用 書式選択タイプ
    /// </summary>
    public enum PCDeskOutputFormType
    {
        /// <summary>
        /// 給与所得の源泉徴収票の出力
        /// </summary>
        GensenShoshuhyo = 0,

        /// <summary>
        /// 給与支払報告書（個人別明細書）の出力
        /// </summary>
        KyuyoShiharaiHokokusho,

        /// <summary>
        /// 両方
        /// </summary>
        Both,

        /// <summary>
        /// 出力しない
        /// </summary>
        None,

        /// <summary>
        /// 未設定
        /// </summary>
        NotSet
    }
}
