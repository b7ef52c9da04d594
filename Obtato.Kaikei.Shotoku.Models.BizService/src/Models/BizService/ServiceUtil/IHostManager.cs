/*
 * Disposable host contract with a single parameterless Open that returns nothing.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using IObtatoServiceContract = Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    public interface IHostManager : IDisposable
    {
        /// <summary>
        /// 起動処理の中からDBを開く。
        /// </summary>
        void Open();
    }
}
