/*
 * Holds web page addresses as compile-time string constants, one for each support or information
 * page: support service, member page, update distribution and registration, FAQs for each edition,
 * data sharing, backup, consultation desks, partner information, store and seminars. There are no
 * methods or state, and each value is fixed when the code that uses it is compiled.
 */
namespace Obtato.Kaikei.Navi
{
	/// <summary> 
	/// About URL
	/// </summary>
	internal class URLString
	{
		// サポートサービス
		public const string SUPPORTSERVICE
			= "http://www.vendor.example/ist/11/account/support.html";
		
		// マイページ 
		public const string MYPAGE
			= "http://www.vendor.example/ist/11/account/mypage.html";
		
		// プログラム・アップデートの配布サイト (このURLに直接ログイン) 
		public const string PAP
			= "http://www.vendor.example/ist/11/account/ae/member.html";
		
		// プログラム・アップデートの配布サイト (登録情報を表示するためにアクセスする事務所検索) 
		public const string PAPREGIST
			= "http://www.vendor.example/ist/11/account/ae/regist.html";
		
		// 会計お店番照合 
		public const string USERREGIST
			= "http://www.vendor.example/ist/11/account/regist.html";
		
		// 安心保守（サポートページ） 
		public const string ANSHINHOSHU
			= "http://www.vendor.example/ist/11/account/onlinesupport.html";
		
		// よくある質問 
		public const string FAQ_AE
			= "https://support.vendor.example/ydt/account/ae/support_top";
		/// <summary>
		/// The FAQ constants, FAQ_AE included, share one host and path pattern and differ only in a
		/// single path segment before the final page name.
		/// </summary>
		public const string FAQ_NW
			= "https://support.vendor.example/ydt/account/nw/support_top";
		public const string FAQ_PRO2U
			= "https://support.vendor.example/ydt/account/pro2u/support_top";
		public const string FAQ_PRO
			= "https://support.vendor.example/ydt/account/pro1u/support_top";
        public const string FAQ_STD
            = "https://support.vendor.example/ydt/account/std/support_top";
        public const string FAQ_BLUE
            = "https://support.vendor.example/ydt/account/blue/support_top";

		// 他データ参照・送信 
		public const string DATASHARING_AE
			= "http://www.vendor.example/ist/11/account/ae/datasharing.html";
		/// <summary>
		/// DATASHARING, like DATABACKUP below, has an _AE counterpart whose path has one extra
		/// directory level; PAP, PAPREGIST and PAPSTORE use that same deeper path.
		/// </summary>
		public const string DATASHARING
			= "http://www.vendor.example/ist/11/account/datasharing.html";
		
		// 事業所データバックアップ 
		public const string DATABACKUP_AE
			= "http://www.vendor.example/ist/11/account/ae/databackup.html";
		public const string DATABACKUP
			= "http://www.vendor.example/ist/11/account/databackup.html";

		// 仕訳相談室へ相談する 
		public const string SHIWAKESODAN
			= "http://www.vendor.example/ist/11/account/shiwakeadvice.html";
		
		// 確定申告相談室へ相談する 
		public const string KAKUTEISODAN
			= "http://www.vendor.example/ist/11/account/shinkokuadvice.html";
		
		// 経理相談室へ相談する 
		public const string KEIRISODAN
			= "http://www.vendor.example/ist/11/account/keiriadvice.html";
		
		// 提携事業者の皆様へ 
		public const string SUPPLY
			= "http://www.vendor.example/ist/11/account/supply.html";
		
		// パップストア 
		public const string PAPSTORE
			= "http://www.vendor.example/ist/11/account/ae/papstore.html";
		
		// セミナー 
		public const string SEMINAR
			= "http://www.vendor.example/ist/11/account/seminar.html";
	}
}
