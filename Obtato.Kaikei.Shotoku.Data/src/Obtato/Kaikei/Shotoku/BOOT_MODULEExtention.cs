/*
 * Maps BOOT_MODULE values to coarse report groups and converts them to and from view-name strings.
 * Convert帳票区分 tests the value against two bit masks. ToViewName and ParseViewName are exact
 * inverses over the same fifteen members, so a name produced by one parses back to the same member
 * with the other.
 */
using System;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku
{
	public static class BOOT_MODULEExtention
	{
		/// <summary>
		/// 0x1F covers bits 0 to 4 and 0x7FE0 covers bits 5 to 14, so the two masks do not overlap.
		/// </summary>
		private const int KessanshoModuleMask = 0x1F;

		private const int ShinkokushoModuleMask = 0x7FE0;

		/// <summary>
		/// The Kessansho mask is tested first, so a value with bits in both ranges returns
		/// KESSANSHO. For example, 0x21 matches 0x1F and gives KESSANSHO, while 0x20 matches only
		/// 0x7FE0 and gives SHINKOKUSHO. A value matching neither, such as 0 or 0x8000, returns
		/// NONE.
		/// </summary>
		public static BOOT_MODULE Convert帳票区分(this BOOT_MODULE view)
		{
			if ((BOOT_MODULEExtention.KessanshoModuleMask & (int)view) != 0)
			{
				return BOOT_MODULE.KESSANSHO;
			}
			if ((BOOT_MODULEExtention.ShinkokushoModuleMask & (int)view) != 0)
			{
				return BOOT_MODULE.SHINKOKUSHO;
			}
			return BOOT_MODULE.NONE;
		}

		public static string ToViewName(this BOOT_MODULE id)
		{
			switch (id)
			{
			case BOOT_MODULE.B_IPPAN:
				return "B_Ippan";
			case BOOT_MODULE.B_NOGYO:
				return "B_Nogyo";
			case BOOT_MODULE.B_FUDOSAN:
				return "B_Fudosan";
			case BOOT_MODULE.W_IPPAN:
				return "W_Ippan";
			case BOOT_MODULE.W_FUDOSAN:
				return "W_Fudosan";
			case BOOT_MODULE.KAKUTEI_B:
				return "KakuteiB";
			case BOOT_MODULE.S_IRYOHI:
				return "ShinkokuIryouhi";
			case BOOT_MODULE.S_SHOTOKU:
				return "ShinkokuShotoku";
			case BOOT_MODULE.S_JOTO:
				return "ShinkokuJoto";
			case BOOT_MODULE.S_JOTOTOKUTEI:
				return "ShinkokuJotoTokutei";
			case BOOT_MODULE.S_JOTOSHOTOKU:
				return "ShinkokuJotoShotoku";
			case BOOT_MODULE.S_FUHYO:
				return "ShinkokuFuhyo";
			case BOOT_MODULE.S_FUHYOTOKUTEI:
				return "ShinkokuFuhyoTokutei";
			case BOOT_MODULE.S_SAKIMONOMEISAI:
				return "ShinkokuSakimonoMeisai";
			case BOOT_MODULE.S_SAKIMONOFUHYO:
				return "ShinkokuSakimonoFuhyo";
			// Any member not listed above, including NONE, KESSANSHO and SHINKOKUSHO, throws
			// instead of yielding a name.
			default:
				throw new ArgumentOutOfRangeException("idが未定義です");
			}
		}

		/// <summary>
		/// The incoming value is ignored, because every listed name overwrites it and every other
		/// name throws. The result therefore depends on viewName alone. Matching is exact and
		/// case-sensitive, and a null viewName falls to the default branch.
		/// </summary>
		public static BOOT_MODULE ParseViewName(this BOOT_MODULE value, string viewName)
		{
			switch (viewName)
			{
			case "B_Ippan":
				value = BOOT_MODULE.B_IPPAN;
				break;
			case "B_Nogyo":
				value = BOOT_MODULE.B_NOGYO;
				break;
			case "B_Fudosan":
				value = BOOT_MODULE.B_FUDOSAN;
				break;
			case "W_Ippan":
				value = BOOT_MODULE.W_IPPAN;
				break;
			case "W_Fudosan":
				value = BOOT_MODULE.W_FUDOSAN;
				break;
			case "KakuteiB":
				value = BOOT_MODULE.KAKUTEI_B;
				break;
			case "ShinkokuIryouhi":
				value = BOOT_MODULE.S_IRYOHI;
				break;
			case "ShinkokuShotoku":
				value = BOOT_MODULE.S_SHOTOKU;
				break;
			case "ShinkokuJoto":
				value = BOOT_MODULE.S_JOTO;
				break;
			case "ShinkokuJotoTokutei":
				value = BOOT_MODULE.S_JOTOTOKUTEI;
				break;
			case "ShinkokuJotoShotoku":
				value = BOOT_MODULE.S_JOTOSHOTOKU;
				break;
			case "ShinkokuFuhyo":
				value = BOOT_MODULE.S_FUHYO;
				break;
			case "ShinkokuFuhyoTokutei":
				value = BOOT_MODULE.S_FUHYOTOKUTEI;
				break;
			case "ShinkokuSakimonoMeisai":
				value = BOOT_MODULE.S_SAKIMONOMEISAI;
				break;
			case "ShinkokuSakimonoFuhyo":
				value = BOOT_MODULE.S_SAKIMONOFUHYO;
				break;
			default:
				throw new ArgumentOutOfRangeException("viewNameが未定義です");
			}
			return value;
		}
	}
}
