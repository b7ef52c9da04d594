/*
 * Runs service operations through DatabaseValidator.Execute, passing a check delegate that reads
 * whether the database is open. An AccessViolationException raised inside is reported through
 * OnAccessErr and turned into DataAccessImpossibleException, while other exceptions pass through
 * unchanged.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;

using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl.ImplBase
{
    /// <summary>
    /// サービスクラス基底実装
    /// </summary>
	public class ServiceImplBase
	{
		/// <summary>
		/// Gets the container.
		/// </summary>
		protected IInstanceContainer container
		{
			get {
				return InstanceContainerSingleton.Container;
			}
		}

		/// <summary>
		/// Gets the check logic.
		/// </summary>
		protected IDataCtrlLogic checkLogic
		{
			get {
				// Resolved from the singleton container on every read, so each evaluation of the
				// open-database check asks the container again.
				return container.Resolve<IDataCtrlLogic>();
			}
		}

        /// <summary>
        /// データアクセス例外をキャッチしたときに発生させるデリゲート。
        /// </summary>
        public event EventHandler OnAccessErr;

		protected virtual TResult Execute<TResult>(Func<TResult> action)
		{
			try {
				return DatabaseValidator.Execute(action, () => checkLogic.IsOpenDatabase);
            }
			catch (AccessViolationException) {
                // Subscribers get this as sender and null event args, and the new exception is
                // thrown even when nobody listens.
                if (OnAccessErr != null)
                    OnAccessErr(this, null);
				throw new DataAccessImpossibleException();
			}
		}

		protected virtual void Execute(Action action)
		{
			try {
				DatabaseValidator.Execute(action, () => checkLogic.IsOpenDatabase);
			}
			catch (AccessViolationException) {
                if (OnAccessErr != null)
                    OnAccessErr(this, null);
				throw new DataAccessImpossibleException();
			}	
		}
	}
}
