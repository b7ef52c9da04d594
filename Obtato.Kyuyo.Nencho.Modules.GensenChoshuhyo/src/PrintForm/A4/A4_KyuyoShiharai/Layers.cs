// Plain layers of this print form: the first commit names them in the page's XAML but holds
// no artwork for them. Each is an empty layer that takes the page's data context.
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.DispRender;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharai
{
    public class FormLayer_KyuyoShiharai : UserControl
    {
    }

    public class StaticLayer_KyuyoShiharai : UserControl
    {
        /// <summary>
        /// Takes the form's print colour.
        /// </summary>
        internal void SetPrintColor(A4PrintFormModel model)
        {
            this.Foreground = model.LeftPageBrush;
        }
    }
}
