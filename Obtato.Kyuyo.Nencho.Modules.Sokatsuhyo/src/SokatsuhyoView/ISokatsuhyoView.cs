#region using
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
#endregion

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView
{
    /// <summary>
    /// データを合算行に集計するビュー
    /// </summary>
    public interface ISokatsuhyoView
    {
        /// <summary>
        /// Viewのデータを設定
        /// </summary>
        /// <param name="viewModel">Viewの集計前データ</param>
        void BindViewData(SokatsuhyoViewModel viewModel);
    }
}
