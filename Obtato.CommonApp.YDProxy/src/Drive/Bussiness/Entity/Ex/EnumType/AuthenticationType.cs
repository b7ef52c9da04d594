using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType
{
	/// <summary>
	/// ﾕｰｻﾞｰ認証区分
	/// </summary>
	[Serializable()]
	public enum AuthenticationType : byte
	{
		/// <summary>ｶｽﾀﾏｰNO[下位互換のため残しています。使用しないでください]</summary>
		[Obsolete("下位互換のため残しています。使用しないでください")]
		CustomerNo = 1,
		/// <summary>ID</summary>
		ObtatoId,
		/// <summary>ﾌﾟﾛｷｼ[下位互換のため残しています。使用しないでください]</summary>
		[Obsolete("下位互換のため残しています。使用しないでください")]
		Proxy,
	}
}
