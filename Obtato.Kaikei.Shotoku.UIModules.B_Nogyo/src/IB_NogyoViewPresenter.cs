namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View
{
    /// <summary>
    /// 青色申告決算書農業所得用ビュープレゼンターインターフェイス
    /// </summary>
    public interface IB_NogyoViewPresenter
    {
        /// <summary>
        /// 各ページのバインディングソース
        /// </summary>
        Data.青色申告決算書_農業所得用 BindData { get; }

        /// <summary>
        /// ビューを初期化します。
        /// </summary>
        void Initialize(IB_NogyoView view);
    }
}
