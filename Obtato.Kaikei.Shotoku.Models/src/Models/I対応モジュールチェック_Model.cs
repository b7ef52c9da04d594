namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 対応モジュールチェック_Model インターフェース。
    /// </summary>
    public interface I対応モジュールチェック_Model : IDataCheckBase
    {
        /// <summary>
        /// 対応モジュールチェック。
        /// </summary>
        void 対応モジュールチェック();
    }
}
