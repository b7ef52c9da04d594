/*
 * Code-behind for the overpayment and shortfall tax list grid user control; it only loads its XAML
 * layout.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Controls
{
    /// <summary>
    /// 過不足税額一覧画面のデータグリッド。
    /// </summary>
    public partial class KafusokuZeigakuGrid : UserControl
    {
        /// <summary>
        /// 過不足税額一覧画面のデータグリッドのコンストラクター。
        /// </summary>
        public KafusokuZeigakuGrid()
        {
            InitializeComponent();
        }
    }
}
