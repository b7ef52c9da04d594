using Torrera.Transfer.Core;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// ドライブAPIを実行するコマンドです。
    /// </summary>
    public class ApiCommand : ApiBase
    {
        /// <summary>
        /// 実行するAPIの名前
        /// </summary>
        private string _apiName;

        /// <summary>
        /// 引数
        /// </summary>
        private object _parameter;

        /// <summary>
        /// 返り値を取得します。
        /// </summary>
        public object Response { get; private set; }

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="apiName">API名</param>
        /// <param name="parameter">引数</param>
        public ApiCommand(string apiName, object parameter)
            : base(false)
        {
            _apiName = apiName;
            _parameter = parameter;
        }

        /// <summary>
        /// APIを実行します。
        /// </summary>
        public override void Execute(object parameter)
        {
            // The constructor argument is sent, not the Execute parameter. The call runs on the
            // default proxy from GetProxy().
            Response = ExecuteApi(_apiName, _parameter, GetProxy());
        }
    }
}
