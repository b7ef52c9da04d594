/*
 * Decides whether an exception chain stems from a closing or closed pipe. IsPipeException uses
 * GetException to walk the InnerException chain for the first exception whose exact type is
 * PipeException. It then accepts that exception only when its ErrorCode equals one of the two
 * constants.
 */
using System;
using System.IO;

namespace Obtato.Kyuyo.Nencho.BizService.Communication
{
    /// <summary>
    /// <see cref="System.IO.PipeException"/>のバリデーターです。
    /// </summary>
    public static class PipeExceptionValidator
    {
        #region プロパティ・インデクサならびに定数

        /// <summary>
        /// エラーコード:232 パイプを閉じています。
        /// </summary>
        private const int Errcode_PipeClosing = 0xe8;

        /// <summary>
        /// エラーコード:109 パイプが閉じられました。
        /// </summary>
        private const int Errcode_PipeClosed = 0x6d;

        #endregion  // プロパティ・インデクサならびに定数

        #region メソッド

	    /// <summary>
	    /// <see cref="System.IO.PipeException"/>判定を行う拡張メソッドです。
	    /// </summary>
	    /// <param name="e">判定対象となる例外</param>
	    /// <returns>指定された例外が<see cref="System.IO.PipeException"/>の場合は<see langword="true"/></returns>
	    public static bool IsPipeException(this Exception e)
	    {
		    PipeException pipeException = GetException< PipeException >(e);
		    if (pipeException == null)
		    {
			    return false;
		    }

		    // Example: an outer exception wrapping a PipeException with ErrorCode 109 (0x6d)
		    // passes this test and yields true, while ErrorCode 5 yields false.
		    if (pipeException.ErrorCode != Errcode_PipeClosing &&
		        pipeException.ErrorCode != Errcode_PipeClosed)
		    {
			    return false;
		    }

		    return true;
	    }

	    /// <summary>
        /// T型の例外を探索するメソッドです。
        /// </summary>
        /// <typeparam name="T">探索対象の例外型</typeparam>
        /// <param name="e">探索対象の例外</param>
        /// <returns>探索した例外。見つからない場合はnull。</returns>
        private static T GetException<T>(this Exception e) where T : Exception
        {
            // Compares exact types, so a subclass of T is not matched, and a null e throws at
            // GetType.
            if (typeof(T) == e.GetType())
            {
                return e as T;
            }

            if (e.InnerException != null)
            {
                return GetException<T>(e.InnerException);
            }

            return null;
        }

        #endregion  // メソッド
    }
}
