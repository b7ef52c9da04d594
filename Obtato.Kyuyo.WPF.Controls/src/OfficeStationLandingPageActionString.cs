namespace Obtato.Kyuyo.WPF.Controls
{
	/// <summary>
	/// The parent window receives exactly these texts, so any change must be made there too. Close
	/// alone has no ShowWeb_ or OpenWindow_ prefix.
	/// </summary>
	internal static class OfficeStationLandingPageActionString
	{
		/// <summary>
		/// オンライン申告手続き案内リンククリック時のアクション文字列
		/// </summary>
		public static readonly string AboutOnlineDeclaration = "ShowWeb_AboutOnlineDeclaration";

		/// <summary>
		/// PC版eLTAX案内リンククリック時のアクション文字列
		/// </summary>
		public static readonly string AboutExport = "ShowWeb_AboutExport";

		/// <summary>
		/// PC版eLTAXを開く時のアクション文字列
		/// </summary>
		public static readonly string ExecExport = "OpenWindow_ExecExport";

		/// <summary>
		/// 受付システム案内リンククリック時のアクション文字列
		/// </summary>
		public static readonly string AboutImport = "ShowWeb_AboutImport";

		/// <summary>
		/// 受付システムを開く時のアクション文字列
		/// </summary>
		public static readonly string ExecImport = "OpenWindow_ExecImport";

		/// <summary>
		/// じぶん届を開く時のアクション文字列
		/// </summary>
		public static readonly string ViewRegister = "OpenWindow_ViewRegister";

		/// <summary>
		/// 閉じる時のアクション文字列
		/// </summary>
		public static readonly string Close = "Close";
	}
}
