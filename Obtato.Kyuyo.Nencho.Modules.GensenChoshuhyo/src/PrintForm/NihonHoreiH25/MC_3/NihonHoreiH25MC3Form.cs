/*
 * Registers a print form under a fixed display name. It gives GensenChoshuhyoPrintFormBase a new
 * NihonHoreiH25MC3Page whenever the base class needs a page object, and takes all other behavior
 * from that base.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH25.MC_3
{
    public class NihonHoreiH25MC3Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "日本法令 MC-3"; }
        }

        public NihonHoreiH25MC3Form(IUnityContainer container)
            : base(container)
        {
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new NihonHoreiH25MC3Page();
        }
    }
}
