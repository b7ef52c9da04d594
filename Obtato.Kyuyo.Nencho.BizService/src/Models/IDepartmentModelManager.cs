/*
 * Contract for reloading department models and reading the root department and the number of
 * terminal departments. It also copies a DepartmentInfoData and looks up a DepartmentModel by long
 * id.
 */
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public interface IDepartmentModelManager
    {
        int AllTerminalDepartmentsCount { get; }
        DepartmentModel RootDepartment { get; }
        void Load();
        DepartmentInfoData CopyDepartment(DepartmentInfoData srcDept);
        DepartmentModel GetDepartment(long departmentId);
    }
}
