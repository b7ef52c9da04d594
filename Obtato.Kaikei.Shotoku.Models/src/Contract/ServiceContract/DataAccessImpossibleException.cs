/*
 * Exception that takes no arguments and always carries the ServiceResources.データアクセス中 text as its
 * message.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    // クライアントがデータアクセスしたようとした時にスローされる例外
    public class DataAccessImpossibleException : Exception
    {
        public DataAccessImpossibleException()
            : base(ServiceResources.データアクセス中)
        {
        }
    }
}
