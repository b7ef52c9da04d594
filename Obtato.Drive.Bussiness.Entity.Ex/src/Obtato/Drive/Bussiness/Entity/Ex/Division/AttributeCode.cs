using System;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using Torrera.Common;

namespace Obtato.Drive.Bussiness.Entity.Ex.Division
{
	/// <summary>ファイル属性。</summary>
	[Serializable]
	[DataContract]
	public class AttributeCode : CodeBase
	{
		#region constructor

		/// <summary>AttributeCodeを初期化する。</summary>
		public AttributeCode()
		{
		}

		#endregion constructor
	}
}
