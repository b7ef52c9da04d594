namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    /// <summary>
    /// 出力結果
    /// </summary>
    public enum ExecutionResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        
        /// <summary>
        /// 失敗
        /// </summary>
        Fail,
    }

    /// <summary>
    /// ログ種別
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// ヘルプ
        /// </summary>
        Help,

        /// <summary>
        /// オペレーション
        /// </summary>
        Operation,

        /// <summary>
        /// 画面表示
        /// </summary>
        Display,
    }

    /// <summary>
    /// PCdesk用エラー情報のType
    /// </summary>
    public enum PCdeskErrorType
    {
        /// <summary>
        /// 致命的なエラー
        /// </summary>
        Fatal,

        /// <summary>
        /// 警告
        /// </summary>
        Caution,
    }
}
