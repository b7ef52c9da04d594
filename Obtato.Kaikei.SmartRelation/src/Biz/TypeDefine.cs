/*
 * Declares the enumerations shared across the relation layer: account kinds and list filters; tax
 * categories, rates, calculation and business types for both the accounting side and the
 * compatible side; and display and status flags. Each number comes only from an explicit value or
 * from declaration order, so code that stores or casts these values depends on members keeping
 * their positions. Some pairs, such as RateKBN and SmartZeiRate, share ordinals, while others,
 * such as DCType and DC_Side, do not.
 */
namespace Obtato.Kaikei.SmartRelation.Biz
{
	public enum CodeType
	{
		/// <summary>
		/// Error is -1, outside the 0-based run; Num comes last and equals 3, the count of Romaji,
		/// Kana and Code.
		/// </summary>
		Error = -1,
		Romaji = 0,
		Kana,
		Code,
		Num
	}

	public enum KamokuType : byte
	{
		Kamoku = 1,
		ShoKBN_SP = 2,
		ShoKBN = 3,
		ChuKBN_SP = 4,
		ChuKBN = 5,
		DaiKBN_SP = 6,
		DaiKBN = 7,
		Gokei = 9,
		/// <summary>
		/// 255 is the largest byte value, kept apart from the 1–9 kinds. 8 is not defined, so a
		/// cast from 8 yields an unnamed value.
		/// </summary>
		Ignore = 255
	}

	public enum InvoiceKBN
	{
		None,
		Taishogai,
		Tekikaku,
		KubunKisai
	}

	public enum SmartDealingKind
	{
		SDK_Manual = 0,						//手動
		SDK_Shiwakegata = 1,				//仕訳形手動指定		
		SDK_ChangedByUser = 2,				//ユーザー操作による変更
		SDK_Reasoning = 3,					//推論結果
	}

	public enum SmartPageId
	{
		SPI_None = 0,
		SPI_CSV = 2,
		SPI_Scandata = 3,
	}

	public enum SmartRelationMode
	{
		SRM_Browser = 0,
		/// <summary>
		/// SRMode_Setting below is an alias with the same value 1. Enum.ToString on 1 may return
		/// either name, and comparisons cannot tell the two apart.
		/// </summary>
		SRM_Desktop,
		// 取引範囲を設定するモード（デスクトップモード）。年度一覧を渡す。
		SRMode_Setting = SRM_Desktop,
	}

	public enum SmartSettingMode
	{
		SSM_Torihiki = 0,
		SSM_Settei,

	}

	public enum NUMROUND
	{
		RoundDown = 0,	// 切り捨て
		RoundUp,		// 切り上げ
		RoundOff,		// 四捨五入
		RoundNothing	// 指定なし
	}

	public enum GokeiKamokuType : byte
	{
		None = 0,
		Small = 1,			//小計
		Medium = 2,			//中計
		Large = 3			//大計
	}

	//貸借既定値
	public enum DCType
	{
		/// <summary>
		/// DCType numbers Debit as 1 and Credit as 2, while DC_Side uses 0 and 1, so a direct cast
		/// between the two enums shifts the side by one.
		/// </summary>
		NoUse = 0,
		Debit,
		Credit,
		None
	}

	public enum DC_Side : byte
	{
		Debit = 0,
		Credit,
		NoType,
	}

	public enum FusenKind : byte
	{
		/// <summary>
		/// Members fall into ranges: 1–6 are the FK1 group, 7–12 the FK2 group, and 13–17 add more
		/// FK1 kinds after the FK2 block. A range test for FK1 must therefore cover both 1–6 and
		/// 13–17.
		/// </summary>
		FK_Error = 0,
		FK1_None,
		FK1_Fusen1,
		FK1_Fusen2,
		FK1_Fusen3,
		FK1_Fusen4,
		FK1_Fusen5,
		FK2_None,
		FK2_Fusen1,
		FK2_Fusen2,
		FK2_Fusen3,
		FK2_Fusen4,
		FK2_Fusen5,
		FK1_FusenSettei,
		FK1_FusenSuiron,
		FK1_FusenKakunin,
		FK1_FusenShusei,
		FK1_FusenTaishogai
	}

	// 表示状態を示す数字
	public enum StatusFlg : byte
	{
		Deleted = 0,
		Modify,
		Active,
	}

	// 証憑書類の必要性フラグ
	public enum SmartEvidenceFlg : byte
	{
		Default = 0,		// 0:証憑区分未設定(科目設定時) / 未根拠(推論結果時)
		Valid,				// 1:本来、保存すべき証憑書類
		NA,					// 2:本来、証憑書類は不要
		InvalidType,		// 3:要保存の科目だが、書類は不正備考情報（NA）を記入
	}

	public enum BumonFixedId
	{
		Company = 1
	}

	public enum UseKamokuType
	{
		UseAll = 0,
		UseSeizogenka,
		NotUseSeizogenka,
		UseFudosanSoneki,
		NotUseFudosanSoneki
	}

	public enum KamokuAddInfo : byte
	{
		No = 0,
		Prev = 1,
		Next = 2,
		/// <summary>
		/// Both equals Prev | Next (1 | 2).
		/// </summary>
		Both = 3
	}

	public enum KamokuGroupType
	{
		NotFound = 0,
		GenkinYokin = 1,
		RyudoFusai = 2
	}

	public enum ShinkokuKind
	{
		Aoiro = 1,	// 青色
		Shiro = 2,	// 白色
	}
	
	/// <summary>
	/// 科目リストの絞り込み条件
	/// </summary>
	public enum KamokuMask
	{
		/// <summary>
		/// Apart from the composites below, each value is a single bit, so masks are combined with
		/// | and tested with &amp;. The enum has no [Flags], so ToString on a combination prints a
		/// number unless it equals a defined member. ALL is 0, sets no bit and filters nothing.
		/// </summary>
		ALL					= 0x00000000, // フィルタなし
		DoNotContainBS		= 0x00000002, // 貸借対照表に表示されるものを科目リストに表示しない
		DoNotContainPL		= 0x00000004, // 損益計算書に表示されるものを科目リストに表示しない
		DoNotContainCR		= 0x00000008, // 製造原価報告書に表示されるものを科目リストに表示しない
		DoNotContainEPL		= 0x00000010, // 個別損益計算書に表示されるものを科目リストに表示しない
		DoNotContainSP = 0x00000020, // スマート証憑に表示されるものを科目リストに表示しない
		DoNotContainCommon	= 0x00000040, // 全科目共通の科目を除く
		DoNotContainHasNoSubAcc = 0x00000080, // 補助科目なし科目を除く
		DoNotContainHasSubAcc = 0x00000100, // 補助科目あり科目を除く
		DoNotContainBS_Shisan = 0x00000200, // 貸借対照表の資産科目を除く
		DoNotContainBS_Fusai = 0x00000400, // 貸借対照表の負債科目を除く
		DoNotContainBS_Shihon = 0x00000800, // 貸借対照表の資本科目を除く
		DoNotContainLargeTitle	= 0x00001000, // 大区分勘定科目を除く
		DoNotContainLargeSPTitle = 0x00002000, // 大分類スマート科目を除く
		DoNotContainMediumTitle = 0x00004000, // 中区分勘定科目を除く
		DoNotContainMediumSPTitle = 0x00008000, // 中分類スマート科目を除く
		/// <summary>
		/// 0xF000 is the union of the four large and medium title bits (0x1000–0x8000), so it
		/// excludes those titles and leaves the small ones.
		/// </summary>
		ContainSmallAndSmallSPTitle = 0xF000, // 小分類勘定科目を含む
		DoNotContainSmallTitle = 0x00010000, // 小分類勘定科目を除く
		DoNotContainSmallSPTitle = 0x00020000, // 小分類スマート科目を除く
		/// <summary>
		/// 0x2F000 adds DoNotContainSmallSPTitle (0x20000) to 0xF000, leaving only small account
		/// titles.
		/// </summary>
		ContainOnlySmallTitle = 0x0002F000, // 大中科目を除いて小分類勘定科目を含む
		/// <summary>
		/// Evaluates to 0x3F000, covering all six title bits.
		/// </summary>
		DoNotContainTitle =
			(DoNotContainLargeTitle | DoNotContainLargeSPTitle | DoNotContainMediumTitle | DoNotContainMediumSPTitle | DoNotContainSmallTitle | DoNotContainSmallSPTitle),
		// タイトル科目をすべて除く
		DoNotContainAccount	= 0x00040000, // 勘定科目を除く
		DoNotContainSubAccount = 0x00080000, // 補助科目を除く
		DoNotContainTotal = 0x01000000, // 合計科目を除く
		ContainSummary = 0x02000000, // サマリ科目を含む
		/// <summary>
		/// 0x0203F000 is ContainSummary (0x02000000) plus all six title bits of DoNotContainTitle
		/// (0x3F000).
		/// </summary>
		UseSummary = 0x0203F000, // サマリ科目として利用
		DoNotContainSectionAccount = 0x04000000, // 部門別科目を除く
		DoNotContainMotoire = 0x08000000,		  // 元入金科目を除く
		DoNotRemoveSmallTitle = 0x20000000, // 小分類勘定科目を残す 補助科目等を除外する機能で小分類も除外されてしまうが防止オプション
		DoNotRemoveSectionAccount = 0x40000000, // 部門別科目が対象外になった場合に、残す（補助科目も）


	}

	public enum DaiKBNType : byte
	{
		/// <summary>
		/// Value 9 is not defined; the numbers jump from FudosanSoneki (8) to Tokushu (10).
		/// </summary>
		Shisan = 1,		// 大項目（資産）
		Fusai = 2,		// 大項目（負債）
		Shihon = 3,		// 大項目（資本）
		KeijoSoneki = 4,	// 大項目（経常損益）
		TokubetsuSoneki = 5,// 大項目（特別損益）
		SashihikiSoneki = 6,// 大項目（差引損益）
		Seizogenka = 7,	// 大項目（製造原価）
		FudosanSoneki = 8,// 大項目（不動産損益）
		Tokushu = 10,	// 大項目（特殊項目）
		Uriagedaka = 11,	// 大項目（売上高）
		UriageGenka = 12,// 大項目（売上原価）
		HanbaiKanrihi = 13, // 大項目（販売費及び一般管理費）
		EigyogaiShueki = 14,// 大項目（営業外収益）
		EigyogaiHiyo = 15,// 大項目（営業外費用）
		TokubetsuRieki = 16,// 大項目（特別利益）
		TokubetsuSonshitsu = 17,// 大項目（特別損失）
		TokiJunSoneki = 18,// 大項目（当期純損益）
	}

	public enum KanjoKamokuKBN
	{
		Invalid = 0,
		Taishaku = 1,
		Soneki = 2,
		SeizoGenka = 3,
	}

	public enum KazeiKBN
	{
		/// <summary>
		/// 24, 26 and 28 are not defined, and SmartZeiKBNManager's table has no key with those
		/// category numbers either.
		/// </summary>
		ZID_K_None = 0,					// 標準
		ZID_K_TaishoGai = 1,			// 対象外
		ZID_K_KazeiUri_T = 2,			// 課税売上（一般用）
		ZID_K_KazeiUri_H = 3,			// 課税売上（免税事業者80%）
		ZID_K_KazeiUri_K = 4,			// 課税売上（免税事業者）
		ZID_K_KazeiUri_KK = 5,			// 課税売上（旧・免税事業者）
		ZID_K_YushutuUri_T = 6,			// 不課税売上輸出（一般用）
		ZID_K_YushutuUri_H = 7,			// 不課税売上輸出（免税事業者80%）
		ZID_K_YushutuUri_K = 8,			// 不課税売上輸出（免税事業者）
		ZID_K_HiKazeiUri_T = 9,			// 非課税売上（一般用）
		ZID_K_HiKazeiUri_H = 10,		// 非課税売上（免税事業者80%）
		ZID_K_HiKazeiUri_K = 11,		// 非課税売上（免税事業者）
		ZID_K_HiKazeiShisanUri_T = 12,	// 非課税売上（みなし譲渡・輸出）（一般用）
		ZID_K_HiKazeiShisanUri_H = 13,	// 非課税売上（みなし譲渡・輸出）（免税事業者80%）
		ZID_K_HiKazeiShisanUri_K = 14,	// 非課税売上（みなし譲渡・輸出）（免税事業者）
		ZID_K_TaishoGaiUri = 15,		// 課税対象外売上
		ZID_K_YuukaShoken = 16,			// 有価証券譲渡
		ZID_K_KazeiShire_T = 17,		// 課税仕入（一般用）
		ZID_K_KazeiShire_H = 18,		// 課税仕入（免税事業者80%）
		ZID_K_HiKazeiShire_T = 19,		// 不課税対象輸入（一般用）
		ZID_K_HiKazeiShire_H = 20,		// 不課税対象輸入（免税事業者80%）
		ZID_K_KyotuShire_T = 21,		// 共通対応輸入（一般用）
		ZID_K_KyotuShire_H = 22,		// 共通対応輸入（免税事業者80%）
		ZID_K_KazeiKamotsuTaika_T = 23,	// 課税対象対応課税物品輸入（一般用）
		ZID_K_HiKazeiKamotsuTaika_T = 25,	// 不課税対象対応課税物品輸入（一般用）
		ZID_K_KyotuKamotsuTaika_T = 27,	// 共通対応課税物品輸入（一般用）
		ZID_K_KazeiKamotsuZei_T = 29,	// 課税対象対応課税物品輸入（本体）（一般用）
		ZID_K_HiKazeiKamotsuZei_T = 30,	// 不課税対象対応課税物品輸入（本体）（一般用）
		ZID_K_KyotuKamotsuZei_T = 31,	// 共通対応課税物品輸入（本体）（一般用）
		ZID_K_KamotsuChiho = 32,		// 課税対象外小口輸入（一般用）
		ZID_K_HikazeiShire = 33,		// 不課税小口輸入（一般用）
		ZID_K_TaishoGaiShire = 34,		// 課税対象外小口輸入（一般用）
		ZID_K_Fumei = 35,				// 不明
	}

	// 固定科目区分
	public enum KoteiKamokuType
	{
		None = 0,				// 設定なし
		Karibarai_Tax = 2,		// 仮払税金
		JigyoNushi_Kashi = 3,	// 事業主貸
		Kariuke_Tax = 5,		// 仮受税金
		JigyoNushi_Kari = 6,	// 事業主借
		Motoirekin = 7,			// 元入金
		Zenkikurikoshi = 8,		// 前期繰越
		BumonKanjo = 9,			// 部門間
		ShisanGokei = 15,		// 資産合計
		FusaiGokei = 16,		// 負債合計
		TokiMishobunSoneki = 17,// 当期未処分純損益
		ShihonGokei = 18,		// 資本合計
		TaShihonJoyokinGokei = 19,// 他資本剰余金合計
		TokiSoneki = 20,		// 当期純利益
		ZeiBikiMaeTokiSoneki = 21,// 税引前当期純利益
		IkkatsuShokyakuShisan = 22,// 一括償却資産
		KurikoshiRiekiJoyokin = 23,// 繰越利益剰余金
		FukugoKamoku = 30,		// 複合科目
		MikakuteiKanjo = 31,	// 未確定勘定
	}

	/// <summary>
	/// 科目体系
	/// </summary>
	public enum KamokuTaikei
	{
		/// <summary>
		/// Low bits give the cost statement kind, 0x100–0x400 the business kind, and 0x00100000 or
		/// 0x00200000 the entity kind. Combined members are unions of these, e.g. Kojin_Fudosan =
		/// Kojin | Fudosan = 0x00100200. SeisanGenka and SeizoGenka share 0x0001 and so compare
		/// equal.
		/// </summary>
		NoType = 0x0000,
		SeisanGenka = 0x0001,
		SeizoGenka = 0x0001,
		FudosanSoneki = 0x0002,
		Ippan = 0x0100,
		Fudosan = 0x0200,
		Nogyo = 0x0400,
		Kojin = 0x00100000,
		Kojin_Ippan = 0x00100100,
		Kojin_Fudosan = 0x00100200,
		Kojin_Nogyo = 0x00100400,
		Hojin = 0x00200000,
		Hojin_Ippan = 0x00200100
	}

	public enum KamokuViewType
	{
		/// <summary>
		/// Error is -1, and Num (4) follows the last view, EPL (3), giving the number of views.
		/// </summary>
		Error = -1,
		BS = 0,
		PL = 1,
		CR = 2,
		EPL = 3,
		Num = 4
	}

	public enum RateKBN
	{
		/// <summary>
		/// Ordinals 0–5 match SmartZeiRate member by member, and SmartZeiKBNManager copies the rate
		/// number unchanged into its result.
		/// </summary>
		ZID_R_None = 0,				// 税率区分不明
		ZID_R_3Per = 1,				// ３％
		ZID_R_5Per = 2,				// ５％
		ZID_R_8Per = 3,				// ８％
		ZID_R_10Per = 4,			// １０％
		ZID_R_K8Per = 5,			// 軽８％
	}

	public enum ZeiKeisanKBN
	{
		/// <summary>
		/// Values 0–3 line up with SmartZeiKeisanKbn; ZID_C_Zeikomi (4) has no counterpart there.
		/// </summary>
		ZID_C_None = 0,				// 税計算区分不明
		ZID_C_Uchizei = 1,			// 内税
		ZID_C_Sotozei = 2,			// 外税
		ZID_C_Bekki = 3,			// 別記
		ZID_C_Zeikomi = 4,			// 税込計算
	}

	public enum JigyoKBN
	{
		/// <summary>
		/// The conversion table's keys use only 0–6, so a lookup with ZID_J_Error (7) throws.
		/// </summary>
		ZID_J_Fumei = 0,			// 事業区分不明
		ZID_J_1 = 1,				// 第一種
		ZID_J_2 = 2,				// 第二種
		ZID_J_3 = 3,				// 第三種
		ZID_J_4 = 4,				// 第四種
		ZID_J_5 = 5,				// 第五種
		ZID_J_6 = 6,				// 第六種
		ZID_J_Error = 7
	}

	/// <summary>
	/// スマート用の税区分列挙体
	/// </summary>
	public enum SmartZeiKbn
	{
		/// <summary>
		/// Members take implicit ordinals 0–46, and SmartZeiKBNManager's table stores these as
		/// plain integers: 3 is KazeiUriageUnknown and 44 is Unknown, for example. Inserting or
		/// removing a member anywhere but the end renumbers everything after it and changes those
		/// mappings without any error.
		/// </summary>
		None,

		Other,

		KazeiUriage,	

		KazeiUriageUnknown,	

		KazeiUriageKani1, 

		KazeiUriageKani2, 

		KazeiUriageKani3, 	

		KazeiUriageKani4, 		

		KazeiUriageKani5, 	

		KazeiUriageHenkan, 	

		KazeiUriageHenkanUnknown, 

		KazeiUriageHenkan1, 	

		KazeiUriageHenkan2, 

		KazeiUriageHenkan3, 

		KazeiUriageHenkan4, 	

		KazeiUriageHenkan5,	
		
		KazeiuriageKashidaore, 

		KazeiuriageKashidaoreKaishu, 

		YushutuUriage, 	

		YushutuUriageHenkan, 	
		
		YushutuUriageKashidaore,		

		HikazeiUriage, 

		HikazeiUriageHenkan, 	

		HikazeiUriageKashidaore,

		HikazeiShisanYushutu, 	
		
		HikazeiShisanYushutuHenkan, 	
		
		HikazeiShisanYushutuKahidaore,	

		TaishodgaiUriage, 

		YukashokenJoto,

		KazeitaiouShiire, 

		KazeitaiouShiireHenkan,	

		HikazeitaiouShiire, 

		HikazeitaiouShiireHenkan, 

		KyotuTaiouShiire, 

		KyotuTaiouShiireHenkan,	

		KazeiTaiouUnyuHontai, 

		HikazeiTaiouUnyuHontai,	

		KyotuTaiouUnyuHontai,	

		KazeiTaiouUnyuTax,	

		HikazeiTaiouUnyuTax,

		KyotuTaiouUnyuTax, 	

		ChihoTaxKamotuwari,

		HikazeiShiire,	

		KazeiTaishogaiShiire,

		Unknown,

		/// <summary>
		/// Declared after Unknown (44), so this is 45 and KazeiUriageHenkan6 is 46; appending keeps
		/// the earlier ordinals stable.
		/// </summary>
		KazeiUriageKani6,

		KazeiUriageHenkan6
	}

	/// <summary>
	/// スマート用の消費税計算区分列挙体
	/// </summary>
	public enum SmartZeiKeisanKbn
	{
		None,
		Uchizei,
		Sotozei,
		Bekki
	}

	/// <summary>
	/// スマート用の税率列挙体
	/// </summary>
	public enum SmartZeiRate
	{
		/// <summary>
		/// Ordinals match RateKBN, so a cast between the two enums keeps the same rate.
		/// </summary>
		None,
		Parcent3,
		Parcent5,
		Parcent8,
		Parcent10,
		ParcentKeigen8
	}
}
