/*
 * Computes the salary income and miscellaneous income figures of a tax return and copies them onto
 * the return's first page. Each SumUp runs its private steps in a fixed order, and each step reads
 * amounts that earlier steps stored in the same objects reached through the data argument. The
 * static Calc methods hold the arithmetic and hand table lookups to 計算ツール_Model. The private
 * wrappers fetch the inputs and store the results, and they require data to be a 申告書B.
 */
using System;using System.Collections.Generic;using System.Collections.ObjectModel;using System.Linq;using System.Text;using System.ComponentModel;using System.Xml.Serialization;using System.Reflection;using System.Collections;using Obtato.Kaikei.Shotoku.Data;using System.Xml.Schema;using System.Xml;using Microsoft.Practices.Unity;using System.Collections.Specialized;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 給与所得Model : ShinkokushoBSumUpModelBase
	{

		/// <summary>
		/// Builds a code from the two adjustment deductions: 1 when only the child-related one is
		/// positive, 2 when only the pension one is, 3 when both are, and null when neither is. For
		/// example, (5000, null) gives 1 because a null compared with &gt; 0 is false.
		/// </summary>
		public static Nullable<decimal> Calc給与等の収入金額_区分( Nullable<decimal> 所得金額調整控除額_子ども等, Nullable<decimal> 所得金額調整控除額_年金等 )
		{
			decimal? ret = 0.0M;
            if (所得金額調整控除額_子ども等 > 0)
            {
                ret = ret + 1.0M;
            }
            if (所得金額調整控除額_年金等 > 0)
            {
                ret = ret + 2.0M;
            }
            if (ret == 0)
            {
                return null;
            }
            return ret;
		}


		private void 給与所得控除後の金額(申告書B_V2_0 data)
		{
			var map = (data as 申告書B).申告書B_スライディングボード.AsV90();
			給与所得の金額 給与所得の金額 = map.給与所得の金額;
			給与所得の金額.給与所得控除後の金額 = Calc給与所得控除後の金額( 給与所得の金額.給与等の収入金額 );
		}		
		public static Nullable<decimal> Calc給与所得控除後の金額( Nullable<decimal> 給与等の収入金額 )
		{
			Nullable<decimal> ret = null;

			// A missing income is not looked up and stays null, so an empty input leaves the
			// result empty.
			if( 給与等の収入金額.HasValue )
				ret = ( Nullable<decimal> )計算ツール_Model.給与所得テーブル( 給与等の収入金額 );

			return ret;
		}

		private void 特定支出控除後の給与所得金額(申告書B_V2_0 data)
		{
			var map = (data as 申告書B).申告書B_スライディングボード.AsV90();
			給与所得の金額 給与所得の金額 = map.給与所得の金額;
			給与所得の金額.特定支出控除後の給与所得金額 = Calc特定支出控除後の給与所得金額( 給与所得の金額.給与所得控除後の金額, 給与所得の金額.特定支出控除額 );
		}

		public static Nullable<decimal> Calc特定支出控除後の給与所得金額( Nullable<decimal> 給与所得控除後の金額, Nullable<decimal> 特定支出控除額 )
		{
			Nullable<decimal> ret = null;

			// Without a special deduction the result stays null. With one, a missing base counts
			// as below it and the result is floored at zero: 1,000,000 minus 1,200,000 gives 0,
			// while 1,000,000 minus 300,000 gives 700,000.
			if( 特定支出控除額.HasValue )
			{
				// 「特定支出控除額」の方が大きい場合は、0 とする。
				if( !給与所得控除後の金額.HasValue || 給与所得控除後の金額 < 特定支出控除額 )
					ret = ( Nullable<decimal> )0;
				else
					ret = 給与所得控除後の金額 - 特定支出控除額;
			}

			return ret;
		}

		private void 所得金額調整控除_子ども等(申告書B_V2_0 data)
		{
			var 給与所得の金額 = (data as 申告書B).申告書B_スライディングボード.AsV90().給与所得の金額;
			var frmHonin = (data as 申告書B).申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();
			var frmHaigusha = (data as 申告書B).申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV90();
			var fuyoulist = ((data as 申告書B).申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0).Cast<扶養親族_V9>().ToList();

            // The result is null when no salary income is entered, and 0 when income is entered
            // but no condition below matches, so the form can tell empty from zero.
            Nullable<decimal> res = null;

            if( 給与所得の金額.給与等の収入金額.HasValue )
            {
                res = 0;

                // Only income strictly above 8,500,000 qualifies, so exactly 8,500,000 yields 0.
                // The branches are tried in order: the filer, then a spouse passing IsValidPerson
                // with total income up to 480,000, then any dependant passing it who is special
                // disabled, cohabiting special disabled or under 23. Each branch uses the same
                // table lookup.
                if (給与所得の金額.給与等の収入金額 > 850 * 10000)
                {
                    if ( frmHonin.障害者区分 == 障害者区分.特別障害者 )
                    {
                        res = Calc所得金額調整控除_子ども等( 給与所得の金額.給与等の収入金額 );
                    }
                    else if (申告書B_扶養_Model.IsValidPerson(frmHaigusha.氏名.Value, frmHaigusha.生年月日)
                        && (frmHaigusha.合計所得金額 ?? 0) <= 48 * 10000M
                        && (frmHaigusha.障害者区分 == 障害者区分.特別障害者 || 
                        frmHaigusha.調整 == 配偶者扶養親族調整区分.同居特別障害者))
                    {
                        res = Calc所得金額調整控除_子ども等(給与所得の金額.給与等の収入金額);
                    }
                    else if (fuyoulist.Count(x =>
                        {
                            return
                                申告書B_扶養_Model.IsValidPerson(x.氏名.Value, x.生年月日)
                                && ( x.障害者区分 == 障害者区分.特別障害者 ||
                                計算ツール_Model.年齢計算(x.生年月日) < 23 ||
                                x.調整 == 配偶者扶養親族調整区分.同居特別障害者);
                        }) > 0)
                    {
                        res = Calc所得金額調整控除_子ども等( 給与所得の金額.給与等の収入金額 );
                    }
                }
            }

            給与所得の金額.所得金額調整控除額_子ども等 = res;
        }
		public static Nullable<decimal> Calc所得金額調整控除_子ども等( Nullable<decimal> 給与等の収入金額 )
		{
			return ( Nullable<decimal> )計算ツール_Model.所得金額調整控除_子ども等テーブル( 給与等の収入金額 );
		}

		private void 所得金額調整控除_年金等(申告書B_V2_0 data)
		{
			var 給与所得の金額 = (data as 申告書B).申告書B_スライディングボード.AsV90().給与所得の金額;
			var 雑所得 = (data as 申告書B).申告書B_スライディングボード.雑所得.AsV90();

			Nullable<decimal> res = null;

			// The result is null when the post-deduction salary is missing. It is zero when that
			// salary is zero, the pension income is null or zero, or their sum is at most 100,000
			// (for example 60,000 + 40,000). Only otherwise is the table consulted.
			if( 給与所得の金額.給与所得控除後の金額.HasValue )
            {
                if (給与所得の金額.給与所得控除後の金額 == 0
					|| 雑所得.雑所得の金額の計算.雑所得 == null
                    || 雑所得.雑所得の金額の計算.雑所得 == 0)
                {
                    res = 0;
                }
				else if (給与所得の金額.給与所得控除後の金額 + 雑所得.雑所得の金額の計算.雑所得 <= 10 * 10000)
                {
                    res = 0;
                }
                else
                {
					res = Calc所得金額調整控除_年金等(給与所得の金額.給与所得控除後の金額, 雑所得.雑所得の金額の計算.雑所得);
                }
            }

			給与所得の金額.所得金額調整控除額_年金等 = res;
		}
		public static Nullable<decimal> Calc所得金額調整控除_年金等(Nullable<decimal> 給与所得控除後の金額, Nullable<decimal> 公的年金等の雑所得)
		{
			return ( Nullable<decimal> )計算ツール_Model.所得金額調整控除_年金等テーブル( 給与所得控除後の金額, 公的年金等の雑所得 );
		}

		private void 給与所得等の金額( 申告書B_V2_0 data )
		{
			var 給与所得の金額 = (data as 申告書B).申告書B_スライディングボード.AsV90().給与所得の金額;

			給与所得の金額.給与所得等の金額 = Calc給与所得等の金額( 給与所得の金額.給与所得控除後の金額,
				給与所得の金額.特定支出控除額,
				給与所得の金額.所得金額調整控除額_子ども等,
				給与所得の金額.所得金額調整控除額_年金等 );
		}
		public static Nullable<decimal> Calc給与所得等の金額( Nullable<decimal> 給与所得控除後の金額,
			Nullable<decimal> 特定支出控除額,
			Nullable<decimal> 所得金額調整控除額_子ども等, Nullable<decimal> 所得金額調整控除額_年金等 )
		{
			// A missing post-deduction salary makes the whole figure null whatever the deductions
			// are. Each present deduction is subtracted, missing ones are skipped, and the total
			// passes through SetZeroIfMinus before it is returned.
			Amount ret = (Amount)給与所得控除後の金額;
			if (!ret.HasValue)
			{
				return null;
			}

			if( 特定支出控除額.HasValue )
				ret -= (Amount)特定支出控除額;

            if (所得金額調整控除額_子ども等.HasValue)
                ret -= (Amount)所得金額調整控除額_子ども等;

            if (所得金額調整控除額_年金等.HasValue)
                ret -= (Amount)所得金額調整控除額_年金等;

			return ret.SetZeroIfMinus();
		}

		private void 第一表へ転記(申告書B_V2_0 data)
		{
			申告書BPage1 page1 = (data as 申告書B).Page1;
			給与所得の金額 給与所得の金額 = (data as 申告書B).申告書B_スライディングボード.AsV90().給与所得の金額;
            // The 区分 code and 給与_06 are written only while their edit flags are false, so values
            // the user entered by hand are kept. The revenue and 特定支出控除額_区分 fields are always
            // overwritten.
            if (!page1.収入金額等.AsV90().給与_区分_編集)
            {
                page1.収入金額等.AsV90().給与_区分 = Calc給与等の収入金額_区分(
                    給与所得の金額.所得金額調整控除額_子ども等, 給与所得の金額.所得金額調整控除額_年金等);
            }
			page1.収入金額等.給与_カ = 給与所得の金額.給与等の収入金額;
            page1.所得金額.AsV40().給与_区分 = 給与所得の金額.特定支出控除額_区分;
            if (!page1.所得金額.給与_06_編集)
            {
                page1.所得金額.給与_06 = 給与所得の金額.給与所得等の金額;
            }
		}

		/// <summary>
		/// The post-deduction amount feeds the special-expense step, the pension test and the final
		/// total. Both adjustment deductions must be set before 給与所得等の金額 subtracts them and before
		/// the transfer derives the 区分 code from them.
		/// </summary>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			//	給与所得控除後の金額
			給与所得控除後の金額(data);
			//	特定支出後の差引所得金額
			特定支出控除後の給与所得金額(data);
			//	所得金額調整控除( 子ども等 )
			所得金額調整控除_子ども等(data);
			//	所得金額調整控除( 年金等 )
			所得金額調整控除_年金等(data);
			//	給与所得等の金額
			給与所得等の金額(data);
			//	第一表へ転記
			第一表へ転記(data);

			return SumupResult.NoError;
		}
	}

	public class 雑所得Model : ShinkokushoBSumUpModelBase
	{

		/// <summary>
		/// Returns true when any of the five revenue or expense inputs is entered, including
		/// pension income alone, so an untouched dialog leaves the total null rather than 0.
		/// </summary>
		private bool IsNeedCalc( 申告書B_ダイアログ雑所得 dialog )
		{
			if( ( dialog.雑所得の金額の計算.収入金額 != null )
				|| ( dialog.AsV90().業務の金額.収入金額 != null )
				|| ( dialog.AsV90().業務の金額.必要経費 != null )
				|| ( dialog.その他の雑所得の金額.収入金額 != null )
                || (dialog.その他の雑所得の金額.必要経費 != null))
					return true;

			return false;
		}

		private void 公的年金(申告書B_V2_0 data)
		{
			var page1 = (data as 申告書B).Page1;
			var 雑所得 = (data as 申告書B).申告書B_ダイアログ.雑所得;

			Nullable<decimal> res = null;

            if (雑所得.雑所得の金額の計算.収入金額.HasValue)
			{
                // The pension amount comes from the table using the birth date and the other total
                // income from page 1. Without pension income it is stored as null.
                res = (Nullable<decimal>)計算ツール_Model.公的年金テーブル(雑所得.雑所得の金額の計算.収入金額
                    , page1.生年月日, page1.その他.AsV90().公的年金等以外の合計所得金額);
			}

			雑所得.雑所得の金額の計算.雑所得 = res;
		}
		private void 業務の差引金額(申告書B_V2_0 data)
		{
			var 雑所得 = (data as 申告書B).申告書B_ダイアログ.雑所得.AsV90();

			Nullable<decimal> res = null;

			// The difference is computed when at least one side is entered; when both are null it
			// stays null rather than 0. No floor is applied here, so expenses above revenue are
			// passed on unchanged.
			if( 雑所得.業務の金額.収入金額 != null || 雑所得.業務の金額.必要経費 != null )
			{
				var tmp1 = (Amount)雑所得.業務の金額.収入金額;
				var tmp2 = (Amount)雑所得.業務の金額.必要経費;
				var tmp3 = tmp1 - tmp2;
				res = (Nullable<decimal>)tmp3;
			}

			雑所得.業務の金額.差引金額 = res;
		}
		private void その他の差引金額(申告書B_V2_0 data)
		{
			var 雑所得 = (data as 申告書B).申告書B_ダイアログ.雑所得;

			Nullable<decimal> res = null;

			// The rule is the same as for the business difference: one entered side is enough, and
			// with none the difference stays null.
			if( 雑所得.その他の雑所得の金額.収入金額 != null || 雑所得.その他の雑所得の金額.必要経費 != null )
			{
				var tmp1 = (Amount)雑所得.その他の雑所得の金額.収入金額;
				var tmp2 = (Amount)雑所得.その他の雑所得の金額.必要経費;
				var tmp3 = tmp1 - tmp2;
				res = (Nullable<decimal>)tmp3;
			}

			雑所得.その他の雑所得の金額.差引金額 = res;
		}

		private void 雑所得の金額(申告書B_V2_0 data)
		{
			var page1 = (data as 申告書B).Page1;
			var 雑所得 = (data as 申告書B).申告書B_ダイアログ.雑所得;

			Nullable<decimal> res = null;

			// The three parts are summed and a negative total is set to 0, so a business loss can
			// offset pension and other income but not below zero. For example, 300,000 plus
			// -500,000 gives 0.
			if( IsNeedCalc( 雑所得 ) )
			{
				var tmp1 = (Amount)雑所得.雑所得の金額の計算.雑所得;
				var tmp2 = (Amount)雑所得.AsV90().業務の金額.差引金額;
				var tmp3 = (Amount)雑所得.その他の雑所得の金額.差引金額;
				var tmp4 = tmp1 + tmp2;
				var tmp5 = tmp4 + tmp3;
				res = (Nullable<decimal>)tmp5;
				if ( ( res ?? 0 ) < 0 )
				{
					res = ( Nullable<decimal> )0;
				}
			}

            雑所得.その他の雑所得の金額.雑所得金額 = res;
        }

		/// <summary>
		/// 雑所得の金額 sums the amounts written by the three preceding steps, so it must run last. The
		/// transfer then copies every revenue and income field to page 1 unconditionally, unlike
		/// the salary transfer, which checks edit flags.
		/// </summary>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var page1 = (data as 申告書B).Page1;
			var dialog = (data as 申告書B).申告書B_ダイアログ;
			var 雑所得 = dialog.雑所得;

			//	公的年金等の雑所得
			公的年金(data);
			//	業務の差引所得金額
			業務の差引金額(data);
			//	その他の差引所得金額
			その他の差引金額(data);

			//	雑所得の計算
			雑所得の金額(data);

			//	第一表へ転記
			page1.収入金額等.雑_公的年金等_キ = 雑所得.雑所得の金額の計算.収入金額;
            page1.収入金額等.AsV90().雑_業務 = 雑所得.AsV90().業務の金額.収入金額;
            page1.収入金額等.雑_その他_ク = 雑所得.その他の雑所得の金額.収入金額;
			page1.所得金額.AsV90().雑_公的年金等 = 雑所得.雑所得の金額の計算.雑所得;
			page1.所得金額.AsV90().雑_業務 = 雑所得.AsV90().業務の金額.差引金額;
			page1.所得金額.AsV90().雑_その他 = 雑所得.その他の雑所得の金額.差引金額;
			page1.所得金額.雑_07 = 雑所得.その他の雑所得の金額.雑所得金額;

			return SumupResult.NoError;
		}
	}
}
