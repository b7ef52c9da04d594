/*
 * Payload with public fields for the initially selected EmployeeModel sequence and an owning WPF
 * Window.
 */
using System.Collections.Generic;
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ZeigakuCalculatingEventArg
    {
        public IEnumerable<EmployeeModel> InitialSelectingEmployees;
        public Window Owner;
    }
}
