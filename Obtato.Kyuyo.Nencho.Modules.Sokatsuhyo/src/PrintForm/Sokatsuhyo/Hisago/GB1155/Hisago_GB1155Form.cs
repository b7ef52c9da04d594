using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Sokatsuhyo.Hisago.GB1155
{
    /// <summary>
    /// 株式会社Hisago GB1155‐①: the summary sheets, two to a sheet of paper.
    /// </summary>
    public class Hisago_GB1155Form : SokatsuhyoPrintFormBase
    {
        public Hisago_GB1155Form(IUnityContainer container)
            : base(container, SokatsuhyoPrintFormControl.Hisago_GB1155FormName, SokatsuhyoPrintFormControl.Hisago_GB1155MappingNum, false)
        {
        }
    }
}
