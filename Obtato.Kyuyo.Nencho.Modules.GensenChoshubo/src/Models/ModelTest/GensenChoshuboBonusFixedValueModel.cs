/*
 * Fills a bonus withholding-ledger model with fixed values that are the largest numbers each
 * field's digit count allows, instead of values computed from data. SetInitialProperties first
 * assigns the per-row values for rows 1 to 5 and the total row. It then calls SetShoyoZeiritsuType
 * with the decimal choice and SetInitialHisagoValue last, which fills bonus categories 1 to 4 and
 * their totals with a 12-digit maximum. SetShoyoZeiritsuType is internal, so code in the same
 * assembly can call it again after construction to switch all five rates to the whole number 99.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest
{
	public class GensenChoshuboBonusFixedValueModel : GensenChoshuboBonusModel
	{
		/// <summary>
		/// Passes zero and null for every base constructor argument; the fixed values are assigned
		/// in the overrides below, not taken from these arguments.
		/// </summary>
		public GensenChoshuboBonusFixedValueModel() : base(0, null, null, null, null, null, null) { }

		protected override void SetInitialProperties()
		{
			// 連携型、税率型に関わらない固定値
			const int eightDigitSample = 12312324;
			const int sixDigitSample = 454645;
			const int branchValue = 500004;
			const int nineDigitMax = 999999999;
			const int sevenDigitMax = 9999999;

			// 各賞与区分ごと
			_差引徴収税額_1行目TxA = eightDigitSample;
			_差引徴収税額_2行目TxA = sixDigitSample;
			_支給月日の月_1行目 = 6;
			_支給月日の日_1行目 = 20;
			_社会保険等の控除額_1行目DA = branchValue;
			_支給月日の月_1行目 = 99;
			_支給月日の日_1行目 = 99;
			// Rows 1 to 5 follow one pattern: month, day and dependant count get 99, the deduction
			// column gets seven digits, and every other amount gets nine digits.
			_総支給金額_1行目Amt = nineDigitMax;
			_社会保険等の控除額_1行目DA = sevenDigitMax;
			_社会保険等の控除後の額_1行目Amt = nineDigitMax;
			_扶養親族等の人数_1行目 = 99;
			_算出税額_1行目TxA = nineDigitMax;
			_年末調整による過不足税額_1行目TxA = nineDigitMax;
			_差引徴収税額_1行目TxA = nineDigitMax;
			_支給月日の月_2行目 = 99;
			_支給月日の日_2行目 = 99;
			_総支給金額_2行目Amt = nineDigitMax;
			_社会保険等の控除額_2行目DA = sevenDigitMax;
			_社会保険等の控除後の額_2行目Amt = nineDigitMax;
			_扶養親族等の人数_2行目 = 99;
			_算出税額_2行目TxA = nineDigitMax;
			_年末調整による過不足税額_2行目TxA = nineDigitMax;
			_差引徴収税額_2行目TxA = nineDigitMax;
			_支給月日の月_3行目 = 99;
			_支給月日の日_3行目 = 99;
			_総支給金額_3行目Amt = nineDigitMax;
			_社会保険等の控除額_3行目DA = sevenDigitMax;
			_社会保険等の控除後の額_3行目Amt = nineDigitMax;
			_扶養親族等の人数_3行目 = 99;
			_算出税額_3行目TxA = nineDigitMax;
			_年末調整による過不足税額_3行目TxA = nineDigitMax;
			_差引徴収税額_3行目TxA = nineDigitMax;
			_支給月日の月_4行目 = 99;
			_支給月日の日_4行目 = 99;
			_総支給金額_4行目Amt = nineDigitMax;
			_社会保険等の控除額_4行目DA = sevenDigitMax;
			_社会保険等の控除後の額_4行目Amt = nineDigitMax;
			_扶養親族等の人数_4行目 = 99;
			_算出税額_4行目TxA = nineDigitMax;
			_年末調整による過不足税額_4行目TxA = nineDigitMax;
			_差引徴収税額_4行目TxA = nineDigitMax;
			_支給月日の月_5行目 = 99;
			_支給月日の日_5行目 = 99;
			_総支給金額_5行目Amt = nineDigitMax;
			_社会保険等の控除額_5行目DA = sevenDigitMax;
			_社会保険等の控除後の額_5行目Amt = nineDigitMax;
			_扶養親族等の人数_5行目 = 99;
			_算出税額_5行目TxA = nineDigitMax;
			_年末調整による過不足税額_5行目TxA = nineDigitMax;
			_差引徴収税額_5行目TxA = nineDigitMax;

			// 合計欄の処理
			_総支給金額_計TA = 9999999999;
			_社会保険等の控除額_計TDA = sevenDigitMax;
			_社会保険等の控除後の額_計TA = 9999999999;
			_算出税額_計TxA = nineDigitMax;
			_差引徴収税額_計TxA = nineDigitMax;

			// 税率を小数に指定
			SetShoyoZeiritsuType(GensenChoshuboFixedValueModelManager.賞与税率型.小数);
			SetInitialHisagoValue();
		}

		/// <summary>
		/// Sets the rate of bonus categories 1 to 5 to the same value. decimal(99999, 0, 0, false,
		/// 3) has low word 99999 and scale 3, so 99999 / 10^3 = 99.999. Any other enum value gives
		/// 99.
		/// </summary>
		internal void SetShoyoZeiritsuType(GensenChoshuboFixedValueModelManager.賞与税率型 zeiritsuType)
		{
			// 小数の場合99.999、非小数の場合99を指定.
			_税率_賞与区分1TxR =
				zeiritsuType == GensenChoshuboFixedValueModelManager.賞与税率型.小数
				? new decimal(99999, 0, 0, false, 3)
				: 99;
			_税率_賞与区分2TxR =
				zeiritsuType == GensenChoshuboFixedValueModelManager.賞与税率型.小数
				? new decimal(99999, 0, 0, false, 3)
				: 99;
			_税率_賞与区分3TxR =
				zeiritsuType == GensenChoshuboFixedValueModelManager.賞与税率型.小数
				? new decimal(99999, 0, 0, false, 3)
				: 99;
			_税率_賞与区分4TxR =
				zeiritsuType == GensenChoshuboFixedValueModelManager.賞与税率型.小数
				? new decimal(99999, 0, 0, false, 3)
				: 99;
			_税率_賞与区分5TxR =
				zeiritsuType == GensenChoshuboFixedValueModelManager.賞与税率型.小数
				? new decimal(99999, 0, 0, false, 3)
				: 99;
		}

		protected override void SetInitialHisagoValue()
		{
			// 999999999999 is twelve nines and is typed long. The payment date is stored as the
			// fixed text "99月99日", not as separate month and day numbers.
			const long twelveDigitMax = 999999999999;

			// 各賞与区分ごと
			_支給月日_賞与区分1 = "99月99日";
			_基本給_賞与区分1Amt = twelveDigitMax;
			_ユーザー定義_支給1_賞与区分1Amt = twelveDigitMax;
			_ユーザー定義_支給2_賞与区分1Amt = twelveDigitMax;
			_ユーザー定義_支給3_賞与区分1Amt = twelveDigitMax;
			_ユーザー定義_支給5_賞与区分1Amt = twelveDigitMax;
			_その他支給_賞与区分1Amt = twelveDigitMax;
			_課税対象額_賞与区分1Amt = twelveDigitMax;
			_支給額計_賞与区分1TA = twelveDigitMax;
			_健康保険料_賞与区分1DA = twelveDigitMax;
			_厚生年金保険料_賞与区分1DA = twelveDigitMax;
			_雇用保険料_賞与区分1DA = twelveDigitMax;
			_社会保険料合計_賞与区分1DA = twelveDigitMax;
			_所得税_賞与区分1TxA = twelveDigitMax;
			_住民税_賞与区分1TxA = twelveDigitMax;
			_その他の控除_賞与区分1DA = twelveDigitMax;
			_控除額計_賞与区分1TDA = twelveDigitMax;
			_差引支給額_賞与区分1TA = twelveDigitMax;
			_支給月日_賞与区分2 = "99月99日";
			_基本給_賞与区分2Amt = twelveDigitMax;
			_ユーザー定義_支給1_賞与区分2Amt = twelveDigitMax;
			_ユーザー定義_支給2_賞与区分2Amt = twelveDigitMax;
			_ユーザー定義_支給3_賞与区分2Amt = twelveDigitMax;
			_ユーザー定義_支給5_賞与区分2Amt = twelveDigitMax;
			_その他支給_賞与区分2Amt = twelveDigitMax;
			_課税対象額_賞与区分2Amt = twelveDigitMax;
			_支給額計_賞与区分2TA = twelveDigitMax;
			_健康保険料_賞与区分2DA = twelveDigitMax;
			_厚生年金保険料_賞与区分2DA = twelveDigitMax;
			_雇用保険料_賞与区分2DA = twelveDigitMax;
			_社会保険料合計_賞与区分2DA = twelveDigitMax;
			_所得税_賞与区分2TxA = twelveDigitMax;
			_住民税_賞与区分2TxA = twelveDigitMax;
			_その他の控除_賞与区分2DA = twelveDigitMax;
			_控除額計_賞与区分2TDA = twelveDigitMax;
			_差引支給額_賞与区分2TA = twelveDigitMax;
			_支給月日_賞与区分3 = "99月99日";
			_基本給_賞与区分3Amt = twelveDigitMax;
			_ユーザー定義_支給1_賞与区分3Amt = twelveDigitMax;
			_ユーザー定義_支給2_賞与区分3Amt = twelveDigitMax;
			_ユーザー定義_支給3_賞与区分3Amt = twelveDigitMax;
			_ユーザー定義_支給5_賞与区分3Amt = twelveDigitMax;
			_その他支給_賞与区分3Amt = twelveDigitMax;
			_課税対象額_賞与区分3Amt = twelveDigitMax;
			_支給額計_賞与区分3TA = twelveDigitMax;
			_健康保険料_賞与区分3DA = twelveDigitMax;
			_厚生年金保険料_賞与区分3DA = twelveDigitMax;
			_雇用保険料_賞与区分3DA = twelveDigitMax;
			_社会保険料合計_賞与区分3DA = twelveDigitMax;
			_所得税_賞与区分3TxA = twelveDigitMax;
			_住民税_賞与区分3TxA = twelveDigitMax;
			_その他の控除_賞与区分3DA = twelveDigitMax;
			_控除額計_賞与区分3TDA = twelveDigitMax;
			_差引支給額_賞与区分3TA = twelveDigitMax;
			_支給月日_賞与区分4 = "99月99日";
			_基本給_賞与区分4Amt = twelveDigitMax;
			_ユーザー定義_支給1_賞与区分4Amt = twelveDigitMax;
			_ユーザー定義_支給2_賞与区分4Amt = twelveDigitMax;
			_ユーザー定義_支給3_賞与区分4Amt = twelveDigitMax;
			_ユーザー定義_支給5_賞与区分4Amt = twelveDigitMax;
			_その他支給_賞与区分4Amt = twelveDigitMax;
			_課税対象額_賞与区分4Amt = twelveDigitMax;
			_支給額計_賞与区分4TA = twelveDigitMax;
			_健康保険料_賞与区分4DA = twelveDigitMax;
			_厚生年金保険料_賞与区分4DA = twelveDigitMax;
			_雇用保険料_賞与区分4DA = twelveDigitMax;
			_社会保険料合計_賞与区分4DA = twelveDigitMax;
			_所得税_賞与区分4TxA = twelveDigitMax;
			_住民税_賞与区分4TxA = twelveDigitMax;
			_その他の控除_賞与区分4DA = twelveDigitMax;
			_控除額計_賞与区分4TDA = twelveDigitMax;
			_差引支給額_賞与区分4TA = twelveDigitMax;
			// The total column sets ユーザー定義_支給4 in addition to the user-defined items that the
			// per-category blocks set.
			_基本給_賞与計TA = twelveDigitMax;
			_ユーザー定義_支給1_賞与計TA = twelveDigitMax;
			_ユーザー定義_支給2_賞与計TA = twelveDigitMax;
			_ユーザー定義_支給3_賞与計TA = twelveDigitMax;
			_ユーザー定義_支給4_賞与計TA = twelveDigitMax;
			_ユーザー定義_支給5_賞与計TA = twelveDigitMax;
			_その他支給_賞与計TA = twelveDigitMax;
			_課税対象額_賞与計TA = twelveDigitMax;
			_支給額計_賞与計TA = twelveDigitMax;
			_健康保険料_賞与計TDA = twelveDigitMax;
			_厚生年金保険料_賞与計TDA = twelveDigitMax;
			_雇用保険料_賞与計TDA = twelveDigitMax;
			_社会保険料合計_賞与計TDA = twelveDigitMax;
			_所得税_賞与計TTxA = twelveDigitMax;
			_住民税_賞与計TTxA = twelveDigitMax;
			_その他の控除_賞与計TDA = twelveDigitMax;
			_控除額計_賞与計TDA = twelveDigitMax;
			_差引支給額_賞与計TA = twelveDigitMax;
		}
	}
}
