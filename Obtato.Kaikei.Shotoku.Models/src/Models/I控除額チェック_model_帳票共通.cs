namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>控除額チェックビューモデルインターフェイス。</summary>
    public interface I控除額チェック_model_帳票共通 : IDataCheckBase
    {
        /// <summary>控除額チェック</summary>
        void 控除額チェック();

        /// <summary>決算書か</summary>
        bool 決算書か { get; set; }
    }
}
