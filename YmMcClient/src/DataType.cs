namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// ドラッグ&ドロップした製品名を識別するための定数定義
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 不明
        /// </summary>
        unknown = 0,
        /// <summary>
        /// 会計OL
        /// </summary>
        KaikeiOL = 1,
        /// <summary>
        /// 会計16
        /// </summary>
        Kaikei16 = 2,
        /// <summary>
        /// 会計17
        /// </summary>
        Kaikei17 = 3,
        /// <summary>
        /// 給与
        /// </summary>
        Kyuuyo = 4
    }

}
