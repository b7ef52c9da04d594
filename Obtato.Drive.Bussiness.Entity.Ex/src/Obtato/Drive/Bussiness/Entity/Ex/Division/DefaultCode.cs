using System;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using Torrera.Common;

namespace Obtato.Drive.Bussiness.Entity.Ex.Division
{
	/// <summary>デフォルト。</summary>
	[Serializable]
	[DataContract]
	public class DefaultCode : CodeBase
	{
		#region constructor

		/// <summary>DefaultCodeを初期化する。</summary>
		public DefaultCode()
		{
		}

		#endregion constructor
	}
}
