namespace Obtato.CommonApp.YDProxy
{
    /// <summary>
    /// 移行ツールを移行対象のクライアントPCに送信/展開するClass
    /// </summary>
    public class SendMigrationToolFileCommand : YDProxyCommandBase
    {
        /// <summary>
        /// 実行ファイルのWindows側の戻り値
        /// </summary>
        public int ExitCode { get; private set; } = -1;

        /// <summary>
        /// 起動パラメータ
        /// </summary>
        private string _param;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="filePath"></param>
        public SendMigrationToolFileCommand(string filePath)
        {
            // The file path is wrapped in double quotes so a path with spaces stays one argument
            // after -U.
            _param = string.Format(@"-MT -H -U ""{0}""", filePath);
        }

        /// <summary>
        /// Executeメソッド
        /// </summary>
        /// <param name="param"></param>
        public override void Execute(object param)
        {
            // Blocks until the launched tool exits; ExitCode stays -1 until then.
            ExitCode = this.ShellExecuteWaitForExit(_param);
            // Only an exit code of zero counts as success; any other value, including -1, reports
            // failure.
            YDProxyCommandResult = (ExitCode == 0) ? true : false;
        }
    }
}
