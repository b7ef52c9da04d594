/*
 * Searches an exception and its inner-exception chain for one of an exact runtime type, either as
 * a yes/no test or by returning it, and picks the message to show for a reflection-wrapped
 * exception. Types are compared with ==, so a subclass of the requested type never matches.
 */
using System;
using System.Reflection;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract
{
    public static class ExceptionExtension
    {
        public static bool IsOrContains<T>(this T e, Type exceptionType) where  T : Exception
        {
            if (e.GetType() == exceptionType)
                return true;

            if (e.InnerException == null)
                return false;

            // Goes one level deeper per call; an outer exception wrapping an
            // EndpointNotFoundException matches on the second call.
            return IsOrContains(e.InnerException, exceptionType);
        }

        /// <summary>
        /// ネストされた例外から、指定した型の例外を取得する。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="e"></param>
        /// <returns></returns>
        public static T GetException<T>(this Exception e) where T : Exception
        {
            if (e.GetType() == typeof(T))
                return e as T;

            if (e.InnerException == null)
                return null;

            return GetException<T>(e.InnerException);
        }

        /// <summary>
        /// WCF通信時に発生した例外のメッセージを取得する。
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string GetTargetMessage(this Exception e)
        {
            if (e is TargetInvocationException)
            {
                return e.InnerException.Message;
            }

            return e.Message;
        }
    }

}
