using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
	/// <summary>
	/// メッセージ情報リクエストDto
	/// </summary>
	[DataContract]
	public class MessageReadRequestDto
	{
		/// <summary>
		/// リクエスト情報
		/// </summary>
		[DataMember(Name = "request", Order = 0, EmitDefaultValue = false)]
		public MessageReadRequest Request { get; set; }
	}

	/// <summary>
	/// メッセージ情報リクエスト
	/// </summary>
	[DataContract]
	public class MessageReadRequest
	{
		/// <summary>
		/// デリバリーID
		/// </summary>
		[DataMember(Name = "delivery_message_id", Order = 0, EmitDefaultValue = false)]
		public int[] DeliveryMessageIds { get; set; }

		/// <summary>
		/// パーソナルID
		/// </summary>
		[DataMember(Name = "personal_message_id", Order = 0, EmitDefaultValue = false)]
		public string[] PersonalMessageIds { get; set; }
	}
}
