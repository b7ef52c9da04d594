/*
 * Exception carrying an empty message and wrapping the given inner exception.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Exceptions
{
    public class MSG001Exception :Exception
    {
        public MSG001Exception(Exception innerException)
            : base("", innerException)
        {
        }
    }
}
