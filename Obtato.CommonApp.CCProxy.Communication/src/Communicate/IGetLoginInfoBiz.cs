/*
 * Contract that turns a TokenInfo into a GetLoginInfoBizResult through Execute.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface IGetLoginInfoBiz
	{
		Communication.DataDef.GetLoginInfoBizResult Execute(TokenInfo token);
	}
}
