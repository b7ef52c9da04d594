/*
 * Print parameter for the income breakdown report; it only sets the title text.
 */
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake
{
    public class UchiwakePrintParameter : PrintParameter, INotifyPropertyChanged
    {
        public UchiwakePrintParameter()
        {
            this.Title = "不動産所得の収入の内訳";
        }
    }
}
