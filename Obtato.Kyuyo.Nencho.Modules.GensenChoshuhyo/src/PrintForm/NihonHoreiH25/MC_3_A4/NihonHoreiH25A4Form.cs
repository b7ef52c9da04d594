/*
 * Names a print form for A4 cut sheets and gives the base class a new NihonHoreiH25A4Page for
 * every page it requests.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH25.MC_3_A4
{
    public class NihonHoreiH25A4Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "日本法令 MC-3 A4判カット紙"; }
        }

        public NihonHoreiH25A4Form(IUnityContainer container)
            : base(container)
        {
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new NihonHoreiH25A4Page();
        }
    }
}
