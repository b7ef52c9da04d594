using System.Security.Permissions;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// e-Tax データ出力インタフェース
    /// </summary>
    public interface IEtaxOutput
    {
        /// <summary>
        /// e-Tax データ出力
        /// </summary>
        /// <param name="dstPath">出力先ファイルパス</param>
        void EtaxOutput(string dstPath);

        /// <summary>
        /// アクセス権限エラー発生時のエラーログ出力先
        /// 該当ファイルが存在しない場合、ファイル作成を試みます
        /// </summary>
        string ErrorLogPath { set; }
    }
}
