using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Sokatsuhyo.PlainPaper.A42in1
{
    /// <summary>
    /// 543205 A4普通紙: the summary sheets, two to a sheet of plain paper.
    /// </summary>
    public class PlainPaperForm : SokatsuhyoPrintFormBase
    {
        public PlainPaperForm(IUnityContainer container)
            : base(container, SokatsuhyoPrintFormControl.PlainPaperFormName, SokatsuhyoPrintFormControl.PlainPaperMappingNum, false)
        {
        }
    }
}
