/*
 * Wraps an exception and reuses its message, falling back to a fixed text when it is null.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    public class AsyncOperationException : Exception
    {
        public AsyncOperationException(Exception e) : base(e == null ? "原因不明のエラーが発生しました。" : e.Message, e) 
        {
        }
    }
}
