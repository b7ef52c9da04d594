/*
 * Int32 identifiers for print entries written to the operation log, plus a helper that joins a
 * print ID with a format ID into one number. Some constants have nine digits and others seven.
 * MakeChohyoId shifts the first argument two decimal places left and adds the second, so a format
 * ID lands in the last two digits.
 */
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    /// <summary>
    /// 印刷時の操作ログで使用するPrintIdです
    /// </summary>
	public class OpeLogPrintId
	{
		public const Int32 KPNT_B_Ippan_Color		= 801000102;
		public const Int32 KPNT_B_Ippan_Mono		= 801000103;
		public const Int32 KPNT_B_Ippan_OCR			= 801000104;
		public const Int32 KPNT_B_Ippan_OCR_Ari		= 801000105;
		public const Int32 KPNT_B_Nogyo_Color		= 801010102;
		public const Int32 KPNT_B_Nogyo_Mono		= 801010103;
		public const Int32 KPNT_B_Nogyo_OCR			= 801010104;
		public const Int32 KPNT_B_Nogyo_OCR_Ari		= 801010105;
		public const Int32 KPNT_B_Fudosan_Color		= 801020102;
		public const Int32 KPNT_B_Fudosan_Mono		= 801020103;
		public const Int32 KPNT_B_Fudosan_OCR		= 801020104;
		public const Int32 KPNT_B_Fudosan_OCR_Ari	= 801020105;
		public const Int32 KPNT_W_Ippan_Color		= 801030102;
		public const Int32 KPNT_W_Ippan_Mono		= 801030103;
		public const Int32 KPNT_W_Ippan_OCR			= 801030104;
		public const Int32 KPNT_W_Ippan_OCR_Ari		= 801030105;
		public const Int32 KPNT_W_Fudosan_Color		= 801040102;
		public const Int32 KPNT_W_Fudosan_Mono		= 801040103;
		public const Int32 KPNT_W_Fudosan_OCR		= 801040104;
		public const Int32 KPNT_W_Fudosan_OCR_Ari	= 801040105;
		public const Int32 KPNT_KakuteiB_Color		= 800090102;
		public const Int32 KPNT_KakuteiB_Mono		= 800090103;
		public const Int32 KPNT_KakuteiB_OCR		= 800090104;

        /// <summary>
        /// These seven-digit values gain two trailing digits if passed to MakeChohyoId; for
        /// example, KPNT_FuyoShinzoku with format 3 gives 8011001 * 100 + 3 = 801100103.
        /// </summary>
        public const Int32 KPNT_FuyoShinzoku    = 8011001;
        public const Int32 KPNT_JigyoSenjusha   = 8011601;
        public const Int32 KPNT_TaishokuShotokuHaigusha = 8022001;
        public const Int32 KPNT_SonekiTsusan    = 8011201;
        public const Int32 KPNT_Daishi          = 8011301;
        public const Int32 KPNT_ShotokuUchiwake = 8001701;
        public const Int32 KPNT_IryouhiKojo     = 8011701;
        public const Int32 KPNT_IryouhiKojoDaishi = 8011801;
        public const Int32 KPNT_SelfMedication  = 8011901;
        public const Int32 KPNT_SelfMedicationDaishi = 8020401;
        public const Int32 KPNT_ShinkokuJoto    = 8001901;
        public const Int32 KPNT_ShinkokuJotoShotoku = 8002001;
        public const Int32 KPNT_ShinkokuFuhyo   = 8002301;
        public const Int32 KPNT_ShinkokuSakimonoMeisai = 8003001;
        public const Int32 KPNT_ShinkokuSakimonoFuhyo = 8003101;

		/// <summary>
		/// shoshikiId must be 0 to 99, because 100 or more carries into the printId digits. The
		/// result fits in Int32 only while printId is at most 21474836, so a nine-digit printId
		/// overflows. In an unchecked context that overflow wraps rather than throwing.
		/// </summary>
		public static int MakeChohyoId( int printId, int shoshikiId )
		{
			return printId * 100 + shoshikiId;
		}
	}
}
