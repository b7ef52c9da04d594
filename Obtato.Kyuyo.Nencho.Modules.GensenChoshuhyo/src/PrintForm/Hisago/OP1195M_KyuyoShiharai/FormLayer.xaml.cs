/*
 * Form-layer user control with no code of its own. Its content is defined in the paired XAML and
 * built by InitializeComponent in the constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP1195M_KyuyoShiharai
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
