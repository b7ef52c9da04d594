using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View
{
    /// <summary>
    /// 過不足税額一覧のView用インターフェイス
    /// </summary>
    public interface IKafusokuZeigakuView
    {
        /// <summary>
        /// Viewに表示されるデータを設置する
        /// </summary>
        /// <param name="viewModel">表示したいViewModel</param>
        void BindViewData(KafusokuZeigakuViewModel viewModel);

        /// <summary>
        /// 合計レコードの幅を固定する
        /// </summary>
        void FixTotalizeRecord();
    }
}
