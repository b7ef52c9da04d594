/*
 * Fills an employee model with fixed placeholder values. Text fields get repeated characters, date
 * parts get 99 or "99", and counts and amounts get the largest number of their stated digit count.
 * Check flags are set to true, including both sides of paired options. SetInitialProperties sets
 * the basic text fields and ends by calling the dependant-deduction override.
 */
using System;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest
{
	public class GensenChoshuboEmployeeFixedValueModel : GensenChoshuboEmployeeModel
	{
		/// <summary>
		/// Passes zero, nulls and false to the base constructor; the values are assigned in the
		/// overrides.
		/// </summary>
		public GensenChoshuboEmployeeFixedValueModel() : base(0, null, null, null, null, false) { }

		protected override void SetInitialProperties()
		{
			//テキスト
			_税額表_甲欄_官庁用 = "***";
			_税額表_乙欄_官庁用 = "***";
			_所属 = "ああああああああああ";
			_職名 = "ああああああああああ";
			_郵便番号_上位 = "999";
			_郵便番号_下位 = "9999";
			// A long run of full-width characters ends with one half-width ｱ, so the field holds
			// both character widths.
			_住所 = "ああああああああああああああああああああああああああああああああああああああああｱ";
			_ふりがな = "ああああああああああ";
			_氏名 = "ああああああああああ";
			// The birth date is set to DateTime.MaxValue. Its year, month and day parts are set
			// separately to 99, so they are not derived from it.
			_生年月日 = DateTime.MaxValue;
			_生年月日の年 = 99;
			_生年月日の月 = 99;
			_生年月日の日 = 99;
			_整理番号 = "あああああ";
			Set扶養控除_該当区分InitialProperties();
		}

		protected override void Set扶養控除_該当区分InitialProperties()
		{
			//チェック
			_税額表_乙欄 = true;
			_税額表_甲欄 = true;
			//テキスト
			_生年月日の年_ヒサゴ用 = "ああ99";
			_生年月日の月_ヒサゴ用 = "99";
			_生年月日の日_ヒサゴ用 = "99";
			_入社年月日の年 = "ああ99";
			_入社年月日の月 = "99";
			_入社年月日の日 = "99";
			_退社年月日の年 = "ああ99";
			_退社年月日の月 = "99";
			_退社年月日の日 = "99";
			//チェック
			_性別_男 = true;
			_性別_女 = true;
			_控除対象配偶者_有 = true;
			_控除対象配偶者_無 = true;
			_控除対象配偶者_老人_有 = true;
			//数字２桁
			_扶養親族数_老人_内同居 = 99;
			_扶養親族数_老人_計 = 99;
			_扶養親族数_特定 = 99;
			_扶養親族数_その他 = 99;
			_障害者数_特別 = 99;
			_障害者数_その他 = 99;
			_本人_障害者_特別 = true;
			_本人_障害者_その他 = true;
			_本人_寡婦_一般 = true;
			_本人_勤労学生 = true;
			_本人_勤労学生_無 = true;
			_本人_ひとり親 = true;
			_本人_未成年 = true;
			//数字２桁
			_本人_16歳未満扶養親族 = 99;
			//チェック
			_本人_死亡退職 = true;
			_本人_災害者 = true;
			_本人_外国人 = true;
			_控除対象配偶者_一般_有 = true;
			_控除対象配偶者_一般_無 = true;
			_控除対象配偶者_老人_有 = true;
			_控除対象配偶者_老人_無 = true;
			//数字２桁
			_扶養親族数_老人_その他 = 99;
			//数字３桁
			_障害者等_計 = 999;
			_配偶者_障害者_その他 = true;
			//数字２桁
			_扶養_障害者_その他 = 99;
			_配偶者_障害者_特別 = true;
			_扶養_障害者_特別 = 99;
			_配偶者_障害者_同居特別 = true;
			_扶養_障害者_同居特別 = 99;
			_配偶者の有無_有 = true;
			_配偶者の有無_無 = true;
			_一般の障害者_計 = 99;
			_特別障害者_計 = 99;
			_同居特別障害者_計 = 99;
			//数字４桁
			_一般の控除対象扶養親族_控除額合計 = 9999;
			_特定扶養親族_控除額合計 = 9999;
			_老人扶養親族_同居老親等_控除額合計 = 9999;
			_老人扶養親族_その他_控除額合計 = 9999;
			_一般の障害者_控除額合計 = 9999;
			_特別障害者_控除額合計 = 9999;
			_同居特別障害者_控除額合計 = 9999;
			_寡婦又はひとり親_控除額合計 = 9999;
			_勤労学生_控除額合計 = 9999;
		}
	}
}
