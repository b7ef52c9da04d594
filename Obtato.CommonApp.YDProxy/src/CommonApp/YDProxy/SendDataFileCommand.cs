namespace Obtato.CommonApp.YDProxy
{
    /// <summary>
    /// 製品のファイルをドライブクライアントで送信するClass
    /// (-k0～-k4 が送信元の製品、-s はバックアップ、-u はデータ送信、-h は送信後に画面を出さずに終了)
    /// </summary>
    public class SendDataFileCommand : YDProxyCommandBase
    {
        /// <summary>
        /// 起動パラメータ
        /// </summary>
        private string _param;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="prod">送信元の製品種別</param>
        /// <param name="options">送信方法のオプション(-s／-u、-h)</param>
        /// <param name="filePath">送信対象ファイルのパス</param>
        public SendDataFileCommand(ProductKind prod, string options, string filePath)
        {
            _param = string.Format(@"-k{0} {1} ""{2}""", (int)prod, options, filePath);
        }

        /// <summary>
        /// Executeメソッド
        /// </summary>
        /// <param name="param"></param>
        public override void Execute(object param)
        {
            YDProxyCommandResult = this.ShellExecuteWaitForExit(_param) == 0;
        }
    }
}
