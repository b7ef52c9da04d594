/*
 * Top-level print entry with only a caption: it passes 0 as the base's second argument and shows
 * Meisho as its text.
 */
using Obtato.CommonApp.Print.Window;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    public class KaikeiPrintTaishoRootItem : PrintTaishoItem
    {
        public KaikeiPrintTaishoRootItem(string s)
            : base(s, 0)
        {

        }

        public override string ToString()
        {
            return this.Meisho;
        }
    }
}
