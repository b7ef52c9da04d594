using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// PCdesk ロガーのインターフェース定義
    /// </summary>
    public interface IPCdeskValidationLogger
    {
        /// <summary>
        /// 致命的なエラー項目の定義
        /// </summary>
        /// <param name="items">静的リソースから取得した致命的なエラー項目</param>
        void SetFatal(List<PCdeskErrorMessage> items);

        /// <summary>
        /// 警告項目の定義
        /// </summary>
        /// <param name="items">静的リソースから取得した警告項目</param>
        void SetCaution(List<PCdeskErrorMessage> items);

        /// <summary>
        /// 出力先ディレクトリパスの設定
        /// </summary>
        /// <param name="folder">設定対象のディレクトリパス</param>
        void SetFolder(string folder);

        /// <summary>
        /// 出力処理を実行する
        /// </summary>
        /// <returns>出力結果</returns>
        ExecutionResultContainer Execute();
    }
}
