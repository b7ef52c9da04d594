/*
 * Execute accepts exactly the GetTokensBizResult that IGetTokensBiz returns; Clear takes no
 * argument.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface ISetTokensBiz
	{
		void Execute(GetTokensBizResult result);

        void Clear();
	}
}
