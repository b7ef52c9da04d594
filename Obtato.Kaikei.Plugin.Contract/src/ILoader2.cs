using System;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// メインメニューからメンテナンスモジュールを読み込ませるローダーを表現します (インターフェース v1.1 対応版)。
    /// </summary>
    public interface ILoader2 : ILoader
    {
        /// <summary>
        /// ローダー終了（プラグイン終了）処理を行います。
        /// </summary>
        void OnUnloadAsync();

        /// <summary>
        /// 終了が完了したときに発生します。
        /// </summary>
        event EventHandler OnUnloadCompleted;
    }
}
