/*
 * Lets callers get the checked employees from a grid presenter without depending on its concrete
 * type.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    public interface IEmployeeGridPresenter
    {
        // チェックのついているアイテムを返す
        IEnumerable<EmployeeModel> GetCheckedEmployees();
    }
}
