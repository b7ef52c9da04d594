/*
 * Classifies an exception thrown by a service call, checking it with IsOrContains and
 * GetException. It returns true for an EndpointNotFoundException, a DataAccessImpossibleException,
 * a fault whose detail names that type, or a PipeException with code 109 or 232. Anything else
 * returns false.
 */
using System.IO;
using System.ServiceModel;

using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;

namespace Obtato.Kaikei.Shotoku.ServiceProxy {

	/// <summary>
	/// サービス呼出時の特定の例外を探索するクラス
	/// </summary>
	public static class ServiceExceptionValidator {
		/// <summary>例外コード(PipeEnded)</summary>
		private const int Code_PipeEnded = 109;
		/// <summary>例外コード(PipeClosed)</summary>
		private const int Code_PipeClosed = 232;

		/// <summary>
		/// サービス呼出時の安全な例外か判別する
		/// </summary>
		/// <param name="e">検査対象とする例外</param>
		/// <returns>安全かどうか</returns>
		public static bool IsSafeException(System.Exception e) {
			if (e.IsOrContains(typeof(EndpointNotFoundException))) {
				// サービスが見つからない場合
				return true;
			}
			if (e.IsOrContains(typeof(DataAccessImpossibleException))) {
				// サービスでのデータアクセスに失敗した場合
				return true;
			}
			// ExceptionDetail.Type holds the type name as a string, so it is compared with the
			// full name of DataAccessImpossibleException.
			if (e.IsOrContains(typeof(FaultException<System.ServiceModel.ExceptionDetail>))
				&& e.GetException<FaultException<ExceptionDetail>>().Detail.Type == typeof(DataAccessImpossibleException).ToString()) {
				// サービスでのデータアクセスに失敗した場合
				return true;
			}
			// PipeException
			PipeException pe = e.GetException<PipeException>();
			if (pe != null) {
				int code = pe.ErrorCode;
				// Any other pipe error code falls through to false.
				if (code == Code_PipeEnded || code == Code_PipeClosed) {
					return true;
				}
			}
			return false;
		}
	}
}
