/*
 * Defines one print form on top of the shared base class, which receives the injected container.
 * This subclass supplies only its display name and the concrete page type to build.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Entity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Nencho.Common;
using Obtato.Nencho.Common.ExtensionMethods;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH24.OP938
{
    public class HisagoH24OP938Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "ﾋｻｺﾞ OP938"; }
        }

        public HisagoH24OP938Form(IUnityContainer container)
            : base(container)
        {

        }

	    /// <summary>
	    /// Returns a new page object on every call rather than a cached one.
	    /// </summary>
	    protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
	    {
		    return new HisagoH24OP938Page();
	    }
    }
}
