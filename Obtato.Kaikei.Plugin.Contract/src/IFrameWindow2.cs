using System.ComponentModel;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// 申告書類を作成するフレームワークを表現します (インターフェース v1.1 対応版)。
    /// </summary>
    public interface IFrameWindow2 : IFrameWindow
    {
        /// <summary>
        /// フレームワークを非同期で強制的に終了させます。
        /// </summary>
        void ForceCloseAsync();

        /// <summary>
        /// フレームワークの終了する動作が完了した時に発生します。
        /// </summary>
        event AsyncCompletedEventHandler ForceCloseCompleted;

        /// <summary>
        /// シェルの操作を受け付けるかどうかを設定します。
        /// </summary>
        /// <param name="isEnabled">操作を受け付ける場合はtrue</param>
        void SetShellEnabled(bool isEnabled);
    }
}
