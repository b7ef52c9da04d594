/*
 * Client proxy for ITsukibetuKamokuService, bound to ServiceEndpoint.TsukibetsuKamokuService. Get
 * and Set each hand ProxyBase.CallService a lambda that makes the matching call on the service
 * channel. Get returns the service result unchanged.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    public class TsukibetsuKamokuProxy : ProxyBase<ITsukibetuKamokuService>, ITsukibetsuKamokuProxy
    {
        public TsukibetsuKamokuProxy() : base(ServiceEndpoint.TsukibetsuKamokuService) { }

        public void Dispose() { }

        /// <summary>
        /// フィールド名に対応した月別科目設定情報を返します。
        /// </summary>
        /// <param name="fieldName">フィールド名</param>
        /// <returns>月別売上勘定科目設定情報</returns>
        public 月別売上勘定科目設定 Get(string fieldName)
        {
            return CallService(channel => channel.Get(fieldName));
        }

        /// <summary>
        /// 渡された月別売上勘定科目設定情報を登録します。
        /// </summary>
        /// <param name="data">月別売上勘定科目設定情報</param>
        public void Set(月別売上勘定科目設定 data)
        {
            CallService(channel => channel.Set(data));
        }
    }
}
