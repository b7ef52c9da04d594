using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
	/// <summary>マイナンバーサービスから受け渡しされる情報</summary>
	public class MyNumberSet
	{
		/// <summary>配偶者</summary>
		public string Haigusha{ get; set; }
		/// <summary>扶養親族</summary>
		public List<string> FuyoShinzoku{ get; set; }
		/// <summary>事業専従者</summary>
		public List<string> JigyoSenjusha{ get; set; }
	}
}
