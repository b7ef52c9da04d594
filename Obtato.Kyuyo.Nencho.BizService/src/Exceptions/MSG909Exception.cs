/*
 * Exception that uses the data name as its message and wraps an inner exception.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Exceptions
{
    public class MSG909Exception : Exception
    {
        public MSG909Exception(string dataName, Exception innerException)
            : base(dataName, innerException)
        {
        }
    }
}
