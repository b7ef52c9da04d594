/*
 * Contract that sorts a TokenInfo's expiry into one of four states, from access token still valid
 * to refresh token expired.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public enum ExpireCheckResultType
	{
		AccessTokenWithInExpireDate,
		AccessTokenBeforeExpired,
		AccessTokenExpired,
		RefreshTokenExpired
	}

	public interface IExpireCheckBiz
	{
		ExpireCheckResultType ExpirationDate(TokenInfo tokenInfo);
	}
}
