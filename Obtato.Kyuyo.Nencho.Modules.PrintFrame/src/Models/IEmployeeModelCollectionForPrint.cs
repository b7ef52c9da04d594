using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 従業員ごとの帳票Modelのコレクション（部門名を引く部門管理を持つ）
    /// </summary>
    public interface IEmployeeModelCollectionForPrint : IModelCollectionForPrint
    {
        /// <summary>
        /// 部門管理
        /// </summary>
        IDepartmentModelManager Departments { get; }
    }
}
