/*
 * Defines one print form on top of the shared base class, which receives the injected container.
 * This subclass contributes only the display name and the concrete page type.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoDot;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Entity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Nencho.Common;
using Obtato.Nencho.Common.ExtensionMethods;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH24.MC_3_A4
{
    public class NihonHoreiH24A4Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "日本法令 MC-3 A4判カット紙"; }
        }
		
        public NihonHoreiH24A4Form(IUnityContainer container)
            : base(container)
        {

        }

        /// <summary>
        /// Returns a new page object on every call, so no two pages share an instance.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new NihonHoreiH24A4Page();
        }
    }
}
