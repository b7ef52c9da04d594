using System;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using Torrera.Common;

namespace Obtato.Drive.Bussiness.Entity.Ex.Division
{
	/// <summary>権限コード。</summary>
	[Serializable]
	[DataContract]
	public class AuthorityCode : CodeBase
	{
		#region constructor

		/// <summary>AuthorityCodeを初期化する。</summary>
		public AuthorityCode()
		{
		}

		#endregion constructor
	}
}
