/*
 * Factory contract that returns an IFilter for a given System.Type.
 */
using System;
namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// IFilter用のファクトリ
    /// </summary>
    public interface IFilterFactory
    {
        IFilter Create(Type type);
    }
}
