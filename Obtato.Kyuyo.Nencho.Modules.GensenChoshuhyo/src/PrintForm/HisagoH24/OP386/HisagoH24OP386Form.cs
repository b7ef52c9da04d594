/*
 * Registers a print form under a fixed display name. It hands the base class a new
 * HisagoH24OP386Page each time a page object is requested. All other printing behavior comes from
 * GensenChoshuhyoPrintFormBase.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH24.OP386
{
    public class HisagoH24OP386Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get
            {
                return "ﾋｻｺﾞ OP386";
            }
        }
        public HisagoH24OP386Form(IUnityContainer container)
            : base(container) { }

        /// <summary>
        /// A new page is built on every call, so separate pages do not share layers or data
        /// contexts.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new HisagoH24OP386Page();
        }
    }
}
