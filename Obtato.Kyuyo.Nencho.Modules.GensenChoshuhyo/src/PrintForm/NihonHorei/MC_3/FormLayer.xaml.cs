/*
 * Form-layer user control whose content is defined entirely in its paired XAML and built in the
 * constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3
{
    using System.Windows.Controls;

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
