namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
	/// <summary>
	/// These codes and strings must match what the server returns.
	/// </summary>
	public static class UserInfoAccessRightDef
	{
		/// <summary>
		/// セッション利用権限取得結果コード
		/// </summary>
		public enum Code
		{
			/// <summary>
			/// アクセス正常終了
			/// </summary>
			SUCCESS = 0,
			/// <summary>
			/// 解約予定状態
			/// </summary>
			WARNING = 1,
			/// <summary>
			/// 不正アクセス
			/// </summary>
			ERROR = 2
		}

		/// <summary>
		/// 取得レスポンスXML解析
		/// </summary>
		public class ProductType
		{
			/// <summary>
			/// Ｗｅｂ会計
			/// </summary>
			public static readonly string Kaikei = "1";
			/// <summary>
			/// 販売
			/// </summary>
			public static readonly string Hanbai = "2";
			/// <summary>
			/// 給与
			/// </summary>
			public static readonly string Kyuyo = "3";
			/// <summary>
			/// 顧客
			/// </summary>
			public static readonly string Kokyaku = "4";
			/// <summary>
			/// 請求
			/// </summary>
			public static readonly string Seikyu = "5";
			/// <summary>
			/// その他
			/// </summary>
			public static readonly string Other = "9";
		}

		/// <summary>
		/// 契約状態取得レスポンスXML解析
		/// </summary>
		public class SupportStatus
		{
			/// <summary>
			/// 契約状態（契約中）
			/// </summary>
			public static readonly string Enable = "000";
			/// <summary>
			/// 契約状態（登録抹消済み）
			/// </summary>
			public static readonly string Disable = "999";
		}
	}
}
