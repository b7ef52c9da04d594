namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View
{
    /// <summary>
    /// 青色申告決算書（一般用）メイン画面のプレゼンターインタフェース
    /// </summary>
    public interface IB_IppanViewPresenter
    {
        /// <summary>
        /// 各ページが共有するバインドデータ
        /// </summary>
        Data.青色申告決算書_一般用 BindData { get; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="view">ビューの参照</param>
        void Initialize(IB_IppanView view);
    }
}
