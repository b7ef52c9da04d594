namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View
{
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.Library.UI;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.AppSettings;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Composite.Events;
    using Obtato.Kaikei.Shotoku.Library.UI.Events;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.StringFormat;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

    /// <summary>
    /// 一般用決算書_一般用_メイン画面のビュー クラスのプレゼンターインタフェース
    /// </summary>
    public interface IW_IppanViewPresenter
    {
        /// <summary>
        /// このビューに紐付くデータレコードを取得します。
        /// </summary>
        収支内訳書_一般用 BindData { get; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="view">ビューの参照</param>
        void Initialize(IW_IppanView view);
    }
}
