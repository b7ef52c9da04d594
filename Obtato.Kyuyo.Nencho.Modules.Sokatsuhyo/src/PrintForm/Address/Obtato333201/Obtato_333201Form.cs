using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Address.Obtato333201
{
    /// <summary>
    /// 333201: envelope labels to the municipalities, twelve to a sheet.
    /// </summary>
    public class Obtato_333201Form : SokatsuhyoPrintFormBase
    {
        public Obtato_333201Form(IUnityContainer container)
            : base(container, SokatsuhyoPrintFormControl.Obtato_333201FormName, SokatsuhyoPrintFormControl.Obtato_333201MappingNum, true)
        {
        }
    }
}
