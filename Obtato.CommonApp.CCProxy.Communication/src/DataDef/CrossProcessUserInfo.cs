using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
	/// <summary>
	/// プロセス間でやり取りするためのユーザー情報クラス
	/// </summary>
	[DataContract]
	public class CrossProcessUserInfo
	{
		/// <summary>
		/// ユーザー情報
		/// </summary>
		[DataMember]
		public AuthCodeInfo Info { get; set; }
	}
}
