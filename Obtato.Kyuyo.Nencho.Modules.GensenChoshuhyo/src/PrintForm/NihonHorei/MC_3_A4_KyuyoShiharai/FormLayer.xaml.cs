/*
 * Form-layer user control with no logic of its own. Everything it shows is defined in the paired
 * XAML and created by InitializeComponent in the constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4_KyuyoShiharai
{
    using System.Windows.Controls;

    /// <summary>
    /// 給与支払報告書　フォームレイヤー
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLayer()
        {
            this.InitializeComponent();
        }
    }
}
