namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// IPCのデータの種類を表す列挙子
    /// </summary>
    public enum ArgsType
    {
        /// <summary>
        /// IDログイン
        /// </summary>
        NormalLogin = 0,

        /// <summary>
        /// ファイル送信
        /// </summary>
        FileSend = 1,

        /// <summary>
        /// データ送信
        /// </summary>
        DataSend = 2,

        /// <summary>
        /// ProcessEnd
        /// </summary>
        ProcessEnd = 3,

    }
}
