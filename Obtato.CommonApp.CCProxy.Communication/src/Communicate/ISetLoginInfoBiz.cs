/*
 * Accepts a GetLoginInfoBizResult through Execute and offers a parameterless Clear.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface ISetLoginInfoBiz
	{
		void Execute(Communication.DataDef.GetLoginInfoBizResult result);
        void Clear();
	}
}
