/*
 * Disposable logic contract that loads one name string and saves one, with the save reporting
 * success as a bool.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using IObtatoServiceContract = Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// Because it extends IDisposable, it satisfies the constraint on IInstanceContainer
    /// registration.
    /// </summary>
    public interface IKanyuDantaiNameLogic : IDisposable
    {
        string LoadKanyuDantaiName();
        bool SaveKanyuDantaiName(string data);
    }
}
