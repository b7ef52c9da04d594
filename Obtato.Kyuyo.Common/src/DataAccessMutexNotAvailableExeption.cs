/*
 * Serializable exception with no message or data, carrying its meaning in its type alone.
 */
using System;

namespace Obtato.Kyuyo.Common
{
	[Serializable()]
	public class DataAccessMutexNotAvailableExeption : Exception
	{
		public DataAccessMutexNotAvailableExeption()
		{
		}
	}
}
