namespace Obtato.Drive.Client.Model.Interfaces
{
    /// <summary>
    /// Applicationオブジェクト終了時の強制終了の可否を返却する機能を提供します。
    /// </summary>
    public interface ICloseGuard
    {
        /// <summary>
        /// Applicationを強制終了可能かどうかを判定します
        /// </summary>
        /// <returns>trueの場合、強制終了可能</returns>
        bool CanClose();
    }
}
