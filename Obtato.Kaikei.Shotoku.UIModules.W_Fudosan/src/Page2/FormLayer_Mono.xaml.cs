using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// [帳票]不動産所得用画面2Pの FormLayer_Mono です。
    /// </summary>
    public partial class FormLayer_Mono : UserControl
    {
        public FormLayer_Mono()
        {
            InitializeComponent();
        }
    }
}
