/*
 * Common shape for web API responses: a code, a message and a detail message.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface IWebApiResposeBase
	{
		string Code { get; set; }

		string Message { get; set; }

		string MessageDetail { get; set; }
	}
}
