/*
 * Builds the named-pipe addresses of the program's WCF services from one format string in
 * ServiceResources, a service name, an optional suffix and a shared prefix set by Initialize. The
 * prefix lives in the static _additionalArg, which starts empty and is read again on every
 * property access. Addresses fetched after Initialize therefore carry the prefix, and ones fetched
 * before it do not. Each getter calls string.Format with the prefix as {0}, the service name as
 * {1} and the suffix as {2}, and nothing is cached. The three process addresses at the end pass an
 * empty prefix and a literal name, so Initialize never changes them.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku
{
	/// <summary>
	/// WCFサービスのエンドポイントアドレスを定義するためのクラス
	/// </summary>
	public static class ServiceEndpoint
	{
		/// <summary>
		/// WCFサービスのアドレスに共通の接頭文字となるパスを格納する
		/// </summary>
		private static string _additionalArg;

		static ServiceEndpoint()
		{
			ServiceEndpoint._additionalArg = string.Empty;
		}

		/// <summary>
		/// 共通のパスを初期化する
		/// </summary>
		/// <param name="arg">WCFのアドレスに付与する共通のパス</param>
		public static void Initialize(string arg)
		{
			// The value replaces any earlier prefix, so a second call discards the first one. A
			// trailing slash is added because the format has no separator between {0} and {1}:
			// "abc" becomes "abc/", "abc/" is kept as is, and "a/b" becomes "a/b/". Null or empty
			// is stored unchanged, and string.Format renders a null argument as empty text, so
			// both give addresses with no prefix.
			ServiceEndpoint._additionalArg = arg;
			if (!string.IsNullOrEmpty(ServiceEndpoint._additionalArg) && !ServiceEndpoint._additionalArg.EndsWith("/"))
			{
				ServiceEndpoint._additionalArg += "/";
			}
		}

		/// <summary>
		/// 「青色決算書」WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_AoiroIppan
		{
			get
			{
				// With the format "net.pipe://localhost/{0}{1}{2}", a prefix of "abc/" gives
				// "net.pipe://localhost/abc/" followed by the service name and the suffix, here
				// "Kessansho/AoiroIppan": the business service picks its logic by these segments.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_青一);
			}
		}

		/// <summary>
		/// 青色営農サービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_AoiroNogyo
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_青農);
			}
		}

		/// <summary>
		/// 青色不動産サービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_AoiroFudosan
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_青不);
			}
		}

		/// <summary>
		/// 青色兼業サービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_AoiroFudosanSub
		{
			get
			{
				// All Kessansho addresses share one service name and are told apart only by their
				// suffix segment. AoiroFudosanSub and AoiroFudosan are therefore distinct paths.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_青不兼業);
			}
		}

		/// <summary>
		/// 「白色決算書」WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_ShiroIppan
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_白一);
			}
		}

		/// <summary>
		/// 白色不動産サービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_ShiroFudosan
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_白不);
			}
		}

		/// <summary>
		/// 白色兼業サービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KessanshoServicce_ShiroFudosanSub
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_決算書, ServiceResources.サフィックス_決算書_白不兼業);
			}
		}

		/// <summary>
		/// 「申告書B」WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string ShinkokushoBService
		{
			get
			{
				// An empty suffix means the address ends with the service name.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV2
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V2, string.Empty);
			}
		}

		/// <summary>
		/// 申告書B V3 WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string ShinkokushoBServiceV3
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V3, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV4
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V4, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV5
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V5, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV6
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V6, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV7
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V7, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV8
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V8, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV9
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V9, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV10
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V10, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV11
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V11, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV12
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V12, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV13
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V13, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV14
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V14, string.Empty);
			}
		}

		public static string ShinkokushoBServiceV15
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_申告書B_V15, string.Empty);
			}
		}

		/// <summary>
		/// 不動産所得WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string FudosanShotokuService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_不動産所得, string.Empty);
			}
		}

		/// <summary>
		/// 事業所設定WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string JigyoshosetteiService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_事業所設定, string.Empty);
			}
		}

		/// <summary>
		/// データチェック設定WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string DataCheckService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_データチェック, string.Empty);
			}
		}

		/// <summary>
		/// 月別勘定科目名称WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string TsukibetsuKamokuService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_月別勘定科目, string.Empty);
			}
		}

		/// <summary>
		/// 勘定科目設定一般WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KanjoKamokuService_Ippan
		{
			get
			{
				// The four KanjoKamoku properties share the service name KanjoKamoku. They differ
				// only in suffix: /Ippan, /Nogyo, /Fudosan and /FudosanSub, as shown in
				// ServiceResources.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_勘定科目設定, ServiceResources.サフィックス_勘定科目_一般);
			}
		}

		/// <summary>
		/// 勘定科目設定農業WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KanjoKamokuService_Nogyo
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_勘定科目設定, ServiceResources.サフィックス_勘定科目_農業);
			}
		}

		/// <summary>
		/// 勘定科目設定不動産WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KanjoKamokuService_Fudosan
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_勘定科目設定, ServiceResources.サフィックス_勘定科目_不動産);
			}
		}

		/// <summary>
		/// 勘定科目設定不動産兼業WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string KanjoKamokuService_FudosanSub
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名_勘定科目設定, ServiceResources.サフィックス_勘定科目_不動産兼業);
			}
		}

		/// <summary>
		/// 操作ログWCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string UserLogService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_UserLog, string.Empty);
			}
		}

		/// <summary>
		/// 「申告設定」WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string ShinkokuSetteiService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_申告設定, string.Empty);
			}
		}

		/// <summary>
		/// 「申告設定」WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string ShinkokuSetteiServiceV2
		{
			get
			{
				// Reads the ShinkokuSetting_V2 key rather than the unversioned key used by
				// ShinkokuSetteiService, so the two resolve to different pipe paths.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_申告設定_V2, string.Empty);
			}
		}

		public static string ShinkokuSetteiServiceV3
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_申告設定_V3, string.Empty);
			}
		}

		public static string ShinkokuSetteiServiceV4
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_申告設定_V4, string.Empty);
			}
		}

		public static string ShinkokuSetteiServiceV5
		{
			get
			{
				// Like the ShinkokushoB versions, each ShinkokuSetting version is its own property
				// and endpoint, and all of them can be read side by side.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_申告設定_V5, string.Empty);
			}
		}

		/// <summary>
		/// e-tax設定WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string EtaxSetteiService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_eTax設定, string.Empty);
			}
		}

		/// <summary>
		/// e-tax状態WCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string EtaxStatusService
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_eTax状態, string.Empty);
			}
		}

		/// <summary>
		/// ヘルプWCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string HelpService
		{
			get
			{
				// Every access looks its strings up through ServiceResources. Its Culture, or the
				// current UI culture when Culture is null, chooses the localized format and names
				// used by every address here.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, ServiceEndpoint._additionalArg, ServiceResources.英字サービス名称_Help, string.Empty);
			}
		}

		/// <summary>
		/// メインプロセスWCFサービスのアドレスを作成する接頭文字列
		/// </summary>
		public static string ProcessCommunicateBaseURI
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, string.Empty, "Obtato.Kaikei.Shotoku.Main", string.Empty);
			}
		}

		public static string ProcessCommunicateURI
		{
			get
			{
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, string.Empty, "Obtato.Kaikei.Shotoku.Main", "/ShellService");
			}
		}

		public static string BizServiceURIServiceURI
		{
			get
			{
				// Uses the same base address as the two above and ends in the literal segment
				// /ReqireURI, which a matching host address must spell identically.
				return string.Format(ServiceResources.エンドポイントURI新フォーマット, string.Empty, "Obtato.Kaikei.Shotoku.Main", "/ReqireURI");
			}
		}
	}
}
