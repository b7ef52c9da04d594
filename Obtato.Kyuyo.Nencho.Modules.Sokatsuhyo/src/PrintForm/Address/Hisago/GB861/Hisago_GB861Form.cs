using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Address.Hisago.GB861
{
    /// <summary>
    /// 株式会社Hisago GB861‐①: envelope labels to the municipalities, twelve to a sheet.
    /// </summary>
    public class Hisago_GB861Form : SokatsuhyoPrintFormBase
    {
        public Hisago_GB861Form(IUnityContainer container)
            : base(container, SokatsuhyoPrintFormControl.Hisago_GB861FormName, SokatsuhyoPrintFormControl.Hisago_GB861MappingNum, true)
        {
        }
    }
}
