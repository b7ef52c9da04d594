namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public class CommonDef
	{
		/// <summary>
		/// Romaji, Kana and Code are slot indices used by CodeSet.GetString; Num is the slot count.
		/// </summary>
		public enum CodeType
		{
			Num = 3,
			Kana = 1,
			Romaji = 0,
			Code = 2,
			Error = -1
		}

		public enum DC_Side
		{
			Credit = 1,
			Debit = 0,
			NoType = 2
		}

		public enum DaiKBNType
		{
			TokiJunSoneki = 18,
			TokubetsuSonshitsu = 17,
			TokubetsuRieki = 16,
			EigyogaiHiyo = 15,
			EigyogaiShueki = 14,
			HanbaiKanrihi = 13,
			UriageGenka = 12,
			Uriagedaka = 11,
			Tokushu = 10,
			FudosanSoneki = 8,
			Seizogenka = 7,
			SashihikiSoneki = 6,
			TokubetsuSoneki = 5,
			KeijoSoneki = 4,
			Shihon = 3,
			Fusai = 2,
			Shisan = 1,

			// Names the income-tax business service (part 002) gives the same sections; the
			// values follow the DaiKBN-ChuKBN-ShoKBN positions noted beside its account tables.
			資産 = Shisan,
			資産の部 = Shisan,
			現金預金 = Shisan,
			負債 = Fusai,
			負債の部 = Fusai,
			資本 = Shihon,
			資本の部 = Shihon,
			損益計算書 = KeijoSoneki,
			売上_経費 = KeijoSoneki,
			損金算入額 = TokubetsuSoneki,
			売上原価 = TokubetsuSoneki,
			損益振替 = SashihikiSoneki,
			製造原価 = Seizogenka,
			事業所得原価計算 = Seizogenka,
			収支内訳書 = FudosanSoneki,
			諸口 = Tokushu
		}

		public enum GokeiKamokuType
		{
			None,
			Small,
			Medium,
			Large
		}

		public enum KamokuAddInfo
		{
			No,
			Prev,
			Next,
			Both
		}

		/// <summary>
		/// Bits exclude kinds of account; 0 (ALL) excludes nothing. Composites: 0x3F000 sets all
		/// six title bits 0x1000–0x20000, 0xF000 drops the large and medium ones leaving small
		/// titles, 0x2F000 also drops small SP, and UseSummary is ContainSummary |
		/// DoNotContainTitle.
		/// </summary>
		public enum KamokuMask
		{
			UseSummary = 0x203F000,
			DoNotRemoveSectionAccount = 0x40000000,
			DoNotRemoveSmallTitle = 0x20000000,
			DoNotContainMotoire = 0x8000000,
			DoNotContainSectionAccount = 67108864, // 0x4000000
			ContainSummary = 33554432, // 0x2000000
			DoNotContainTotal = 16777216, // 0x1000000
			DoNotContainSubAccount = 524288, // 0x80000
			DoNotContainAccount = 262144, // 0x40000
			DoNotContainTitle = 258048, // 0x3F000
			ContainOnlySmallTitle = 192512, // 0x2F000
			ContainSmallAndSmallSPTitle = 61440, // 0xF000
			DoNotContainSmallSPTitle = 131072, // 0x20000
			DoNotContainSmallTitle = 65536, // 0x10000
			DoNotContainMediumSPTitle = 32768, // 0x8000
			DoNotContainMediumTitle = 16384, // 0x4000
			DoNotContainLargeSPTitle = 8192, // 0x2000
			DoNotContainLargeTitle = 4096, // 0x1000
			DoNotContainBS_Shihon = 2048, // 0x800
			DoNotContainBS_Fusai = 1024, // 0x400
			DoNotContainBS_Shisan = 512, // 0x200
			DoNotContainHasSubAcc = 256, // 0x100
			DoNotContainHasNoSubAcc = 128, // 0x80
			DoNotContainCommon = 64, // 0x40
			DoNotContainSP = 32, // 0x20
			DoNotContainEPL = 16, // 0x10
			DoNotContainCR = 8,
			DoNotContainPL = 4,
			DoNotContainBS = 2,
			ALL = 0x0,

			// View masks of the income-tax business service (part 002). The engine's account
			// filter is not rebuilt (the stand-in engine returns every account), so these exclude
			// nothing and the callers pick accounts by their group.
			PL_Mask = ALL,
			BS_Mask = ALL,
			Pl = ALL,
			Kansan = ALL,
			EplSenjuenRoyalty = ALL,
			EplSenjuenJigyonushi = ALL,
			EplSenjuenKazokuhoka = ALL,
			企業全般 = ALL,
			事業所得 = ALL,
			農業所得 = ALL,
			法人 = ALL,
			農業集計表 = ALL,
			農業経費明細書 = ALL
		}

		/// <summary>
		/// Combined values OR a kind with a subtype, e.g. Kojin_Fudosan = 0x100000 | 0x200.
		/// SeisanGenka and SeizoGenka share 1, so ToString cannot tell them apart.
		/// </summary>
		public enum KamokuTaikei
		{
			Hojin_Ippan = 2097408, // 0x200100
			Kojin_Nogyo = 1049600, // 0x100400
			Kojin_Fudosan = 1049088, // 0x100200
			Kojin_Ippan = 1048832, // 0x100100
			Hojin = 2097152, // 0x200000
			Kojin = 1048576, // 0x100000
			Nogyo = 1024,
			Fudosan = 512,
			Ippan = 256,
			FudosanSoneki = 2,
			SeisanGenka = 1,
			SeizoGenka = 1,
			NoType = 0
		}

		/// <summary>
		/// Stored in one byte of the group record: implicit values run 2–7, 8 is unused, and Ignore
		/// (255) is the largest that fits.
		/// </summary>
		public enum KamokuType
		{
			Kamoku = 1,
			ShoKBN_SP,
			ShoKBN,
			ChuKBN_SP,
			ChuKBN,
			DaiKBN_SP,
			DaiKBN,
			Gokei = 9,
			Ignore = 255,

			// Group kinds of the income-tax business service (part 002): a basic group is told
			// apart down to ShoKBN (BS | PL), a special group down to ShoKBN_SP (PL).
			BS = Kamoku,
			PL = ShoKBN_SP,
			主記録従記録指定 = ShoKBN,
			主記録のみ指定 = ShoKBN_SP
		}

		public enum KamokuViewType
		{
			Error = -1,
			BS,
			PL,
			CR,
			EPL,
			Num,

			// View names of the income-tax business service (part 002).
			ViewType_BS = BS,
			BalanceSheet = BS,
			貸借対照表ビュー = BS,
			ViewType_PL = PL,
			ProfitAndLoss = PL,
			損益計算書ビュー = PL,
			科目選択 = PL,
			MfgCost = CR,
			製造原価の計算ビュー = CR
		}

		public enum KoteiKamokuType
		{
			KurikoshiRiekiJoyokin = 23,
			MikakuteiKanjo = 31,
			FukugoKamoku = 30,
			IkkatsuShokyakuShisan = 22,
			ZeiBikiMaeTokiSoneki = 21,
			TokiSoneki = 20,
			TaShihonJoyokinGokei = 19,
			ShihonGokei = 18,
			TokiMishobunSoneki = 17,
			FusaiGokei = 16,
			ShisanGokei = 15,
			BumonKanjo = 9,
			Zenkikurikoshi = 8,
			Motoirekin = 7,
			JigyoNushi_Kari = 6,
			Kariuke_Tax = 5,
			JigyoNushi_Kashi = 3,
			Karibarai_Tax = 2,
			None = 0
		}

		public enum NUMROUND
		{
			RoundDown,
			RoundUp,
			RoundOff,
			RoundNothing
		}

		public enum ShinkokuKind
		{
			Aoiro = 1,
			Shiro = 2,

			// Names the income-tax parts (002, 028) give the filing kinds. The business service
			// reads the blue-return deduction keys (102/103) for a blue return and 105/106 for a
			// white one, and gives no special deduction to a white return.
			BlueShotoku = Aoiro,
			Shotoku = Aoiro,
			青色 = Aoiro,
			青色申告 = Aoiro,
			Aoiroippanyou = Aoiro,
			ippan = Aoiro,
			確定申告 = Aoiro,
			SHINKOKU_KIND_KAKUTEI = Aoiro,
			WhiteShotoku = Shiro,
			白色申告 = Shiro,
			期限後申告 = Shiro
		}

		/// <summary>
		/// Read from byte 12 of KamokuRecord; a 0 byte reads as Delete.
		/// </summary>
		public enum StatusFlg
		{
			Delete,
			Modify,
			Active
		}

		public enum UseKamokuType
		{
			UseAll,
			UseSeizogenka,
			NotUseSeizogenka,
			UseFudosanSoneki,
			NotUseFudosanSoneki
		}
	}
}
