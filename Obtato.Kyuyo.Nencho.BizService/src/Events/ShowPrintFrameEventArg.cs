/*
 * Payload with public fields for a form name and an EmployeeModel array.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ShowPrintFrameEventArg
    {
        public string FormName;
        public EmployeeModel[] PrintEmployeeModels;
    }
}
