/*
 * Code-behind for the dynamic print-layer control. It only loads the XAML through
 * InitializeComponent and adds no members or data handling.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.PrintForm
{
    /// <summary>
    /// 配偶者控除等申告書用の動的プリントレイヤー表示コントロールです
    /// </summary>
    public partial class DynamicLayer : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DynamicLayer()
        {
            this.InitializeComponent();
        }
    }
}
