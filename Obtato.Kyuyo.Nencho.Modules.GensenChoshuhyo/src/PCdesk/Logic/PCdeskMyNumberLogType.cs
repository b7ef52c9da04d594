namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// マイナンバーログ種別
    /// </summary>
    public enum PCdeskMyNumberLogType
    {
        /// <summary>
        /// 出力開始
        /// </summary>
        Start,

        /// <summary>
        /// 出力終了
        /// </summary>
        End,

        /// <summary>
        /// 中断
        /// </summary>
        Abort
    }
}
