/*
 * Contract that obtains a GetTokensBizResult either from an AuthCodeInfo or from a refresh token
 * string.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface IGetTokensBiz
	{
		GetTokensBizResult Execute(AuthCodeInfo authCodeInfo);

		GetTokensBizResult Execute(string refreshToken);
	}
}
