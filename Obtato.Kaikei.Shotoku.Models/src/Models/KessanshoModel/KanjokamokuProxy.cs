/*
 * Wraps the account-settings service for client code. Get turns service faults whose detail names
 * ArgumentNullException or KeyNotFoundException back into those local exceptions, so callers can
 * catch them as ordinary ones. Set passes the data on and returns the service's result.
 */
using System.ServiceModel;
using System.Collections.Generic;
using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    public class KanjokamokuProxy : ProxyBase<IKanjoKamokuService>, IKanjokamokuProxy
    {
        public KanjokamokuProxy(string endPoint) : base(endPoint) { }
        public void Dispose() { }

        /// <summary>
        /// フィールド名称に対応した勘定科目設定データを取得します。
        /// </summary>
        /// <param name="fieldName">フィールド名称</param>
        /// <returns>勘定科目設定データ</returns>
        public 勘定科目設定 Get(string fieldName)
        {
            try
            {
                return CallService(channel => channel.Get(fieldName));
            }
            catch (FaultException<ExceptionDetail> ex)
            {
                // The fault detail gives the server exception's full type name as text, so it is
                // compared as a string, and the fault is kept as the inner exception.
                if (ex.Detail.Type == typeof(ArgumentNullException).ToString())
                    throw new ArgumentNullException(ex.Message, ex);

                if (ex.Detail.Type == typeof(KeyNotFoundException).ToString())
                    throw new KeyNotFoundException(ex.Message, ex);

                // Any other fault is rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// 渡された設定データを登録します。
        /// </summary>
        /// <param name="data">設定データ</param>
        public bool Set(勘定科目設定 data)
        {
            return  CallService(channel => channel.Set(data));
        }
    }
}
