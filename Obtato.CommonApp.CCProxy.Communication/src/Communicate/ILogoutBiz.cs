/*
 * Contract for a single Execute step that takes the current LoginInfo.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface ILogoutBiz
	{
		void Execute(LoginInfo info);
	}
}
