using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
	/// <summary>
	/// メッセージのレスポンスDTO
	/// </summary>
	[DataContract]
	public class MessageReadResponseDto : IWebApiResposeBase
	{
		/// <summary>
		/// ステータスコード
		/// </summary>
		[DataMember(Name = "code", Order = 0, EmitDefaultValue = true)]
		public string Code { get; set; }

		/// <summary>
		/// ステータス用メッセージ
		/// </summary>
		[DataMember(Name = "message", Order = 0, EmitDefaultValue = false)]
		public string Message { get; set; }

		/// <summary>
		/// 詳細用メッセージ
		/// </summary>
		[DataMember(Name = "message_detail", Order = 0, EmitDefaultValue = false)]
		public string MessageDetail { get; set; }
	}
}
