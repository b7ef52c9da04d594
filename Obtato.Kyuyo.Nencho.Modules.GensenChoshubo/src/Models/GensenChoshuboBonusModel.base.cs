/*
 * Builds the read-only bonus section of one employee's withholding ledger: up to five summary
 * rows, four detailed breakdown rows, and totals for each. The constructor keeps the caller's
 * lists and status objects and runs SetInitialProperties once, so every value is computed during
 * construction and only exposed through getters afterwards. Summary rows come from the 賞与等 list
 * and detail rows from the 給与賞与等明細 list, paired with it by index; the list position decides the
 * row. Whether the year-end adjustment difference from TaxCalculator is shown on the last row and
 * added to the totals is gated by 賞与精算された. The fill steps must run in a fixed order because later
 * steps overwrite fields set by earlier ones.
 */
using System.Collections.Generic;

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
    /// <summary>
    /// 賞与関連情報
    /// </summary>
    /// <remarks>
    /// 給与が支給されていない賞与回は「支給月日」等にnull値を出力します.
    /// </remarks>
    public class GensenChoshuboBonusModel : NotifyPropertyChangedObject
    {
        #region 読み取り専用プロパティ



        #region 給与\賞与合計情報

        /// <summary>
        /// Backing fields for the first summary row, filled by Set1行目 from the bonus at index 0;
        /// they stay null when the list is empty, and all but the two tax-difference fields also
        /// stay null when that bonus is not 支給対象.
        /// </summary>
        protected int? _支給月日の月_1行目;
        public int? 支給月日の月_1行目
        {
            get { return _支給月日の月_1行目; }
        }

        protected int? _支給月日の日_1行目;
        public int? 支給月日の日_1行目
        {
            get { return _支給月日の日_1行目; }
        }

        /// <summary>
        /// Copied as-is from 賞与等.総支給金額; this model does not recompute it.
        /// </summary>
        protected decimal? _総支給金額_1行目Amt;
        public decimal? 総支給金額_1行目Amt
        {
            get { return _総支給金額_1行目Amt; }
        }

        /// <summary>
        /// Copied from 賞与等.社会保険料等の控除額 for paid bonuses only.
        /// </summary>
        protected decimal? _社会保険等の控除額_1行目DA;
        public decimal? 社会保険等の控除額_1行目DA
        {
            get { return _社会保険等の控除額_1行目DA; }
        }

        /// <summary>
        /// Copied from 賞与等.社会保険料等控除後の給与等の金額; not derived here from the two amounts above.
        /// </summary>
        protected decimal? _社会保険等の控除後の額_1行目Amt;
        public decimal? 社会保険等の控除後の額_1行目Amt
        {
            get { return _社会保険等の控除後の額_1行目Amt; }
        }

        /// <summary>
        /// Filled by casting 賞与等.扶養親族等の数 to int in Set1行目.
        /// </summary>
        protected int? _扶養親族等の人数_1行目;
        public int? 扶養親族等の人数_1行目
        {
            get { return _扶養親族等の人数_1行目; }
        }

        /// <summary>
        /// Set only for a paid bonus, unlike the two tax fields below, which are set for unpaid
        /// bonuses too.
        /// </summary>
        protected decimal? _算出税額_1行目TxA;
        public decimal? 算出税額_1行目TxA
        {
            get { return _算出税額_1行目TxA; }
        }

        /// <summary>
        /// Non-null only when 賞与精算された is true and the list holds exactly one bonus, so that row 1
        /// is the final one; otherwise null.
        /// </summary>
        protected decimal? _年末調整による過不足税額_1行目TxA;
        public decimal? 年末調整による過不足税額_1行目TxA
        {
            get { return _年末調整による過不足税額_1行目TxA; }
        }

        /// <summary>
        /// For the final row under bonus settlement this is 算出税額 plus the adjustment difference;
        /// for an unpaid bonus otherwise null; else 算出税額.
        /// </summary>
        protected decimal? _差引徴収税額_1行目TxA;
        public decimal? 差引徴収税額_1行目TxA
        {
            get { return _差引徴収税額_1行目TxA; }
        }

        /// <summary>
        /// Second summary row, filled by Set2行目 from index 1; it counts as the final row only when
        /// the list has exactly two bonuses.
        /// </summary>
        protected int? _支給月日の月_2行目;
        public int? 支給月日の月_2行目
        {
            get { return _支給月日の月_2行目; }
        }

        protected int? _支給月日の日_2行目;
        public int? 支給月日の日_2行目
        {
            get { return _支給月日の日_2行目; }
        }

        protected decimal? _総支給金額_2行目Amt;
        public decimal? 総支給金額_2行目Amt
        {
            get { return _総支給金額_2行目Amt; }
        }

        protected decimal? _社会保険等の控除額_2行目DA;
        public decimal? 社会保険等の控除額_2行目DA
        {
            get { return _社会保険等の控除額_2行目DA; }
        }

        protected decimal? _社会保険等の控除後の額_2行目Amt;
        public decimal? 社会保険等の控除後の額_2行目Amt
        {
            get { return _社会保険等の控除後の額_2行目Amt; }
        }

        protected int? _扶養親族等の人数_2行目;
        public int? 扶養親族等の人数_2行目
        {
            get { return _扶養親族等の人数_2行目; }
        }

        protected decimal? _算出税額_2行目TxA;
        public decimal? 算出税額_2行目TxA
        {
            get { return _算出税額_2行目TxA; }
        }

        /// <summary>
        /// Non-null only when the list has exactly two bonuses and 賞与精算された is true.
        /// </summary>
        protected decimal? _年末調整による過不足税額_2行目TxA;
        public decimal? 年末調整による過不足税額_2行目TxA
        {
            get { return _年末調整による過不足税額_2行目TxA; }
        }

        protected decimal? _差引徴収税額_2行目TxA;
        public decimal? 差引徴収税額_2行目TxA
        {
            get { return _差引徴収税額_2行目TxA; }
        }

        /// <summary>
        /// Third summary row, filled by Set3行目 from index 2; the final row only when the list has
        /// exactly three bonuses.
        /// </summary>
        protected int? _支給月日の月_3行目;
        public int? 支給月日の月_3行目
        {
            get { return _支給月日の月_3行目; }
        }

        protected int? _支給月日の日_3行目;
        public int? 支給月日の日_3行目
        {
            get { return _支給月日の日_3行目; }
        }

        protected decimal? _総支給金額_3行目Amt;
        public decimal? 総支給金額_3行目Amt
        {
            get { return _総支給金額_3行目Amt; }
        }

        protected decimal? _社会保険等の控除額_3行目DA;
        public decimal? 社会保険等の控除額_3行目DA
        {
            get { return _社会保険等の控除額_3行目DA; }
        }

        protected decimal? _社会保険等の控除後の額_3行目Amt;
        public decimal? 社会保険等の控除後の額_3行目Amt
        {
            get { return _社会保険等の控除後の額_3行目Amt; }
        }

        protected int? _扶養親族等の人数_3行目;
        public int? 扶養親族等の人数_3行目
        {
            get { return _扶養親族等の人数_3行目; }
        }

        protected decimal? _算出税額_3行目TxA;
        public decimal? 算出税額_3行目TxA
        {
            get { return _算出税額_3行目TxA; }
        }

        /// <summary>
        /// Non-null only for a settled employee whose list has exactly three bonuses.
        /// </summary>
        protected decimal? _年末調整による過不足税額_3行目TxA;
        public decimal? 年末調整による過不足税額_3行目TxA
        {
            get { return _年末調整による過不足税額_3行目TxA; }
        }

        protected decimal? _差引徴収税額_3行目TxA;
        public decimal? 差引徴収税額_3行目TxA
        {
            get { return _差引徴収税額_3行目TxA; }
        }

        /// <summary>
        /// Fourth summary row, filled by Set4行目 from index 3; the final row only when the list has
        /// exactly four bonuses.
        /// </summary>
        protected int? _支給月日の月_4行目;
        public int? 支給月日の月_4行目
        {
            get { return _支給月日の月_4行目; }
        }

        protected int? _支給月日の日_4行目;
        public int? 支給月日の日_4行目
        {
            get { return _支給月日の日_4行目; }
        }

        protected decimal? _総支給金額_4行目Amt;
        public decimal? 総支給金額_4行目Amt
        {
            get { return _総支給金額_4行目Amt; }
        }

        protected decimal? _社会保険等の控除額_4行目DA;
        public decimal? 社会保険等の控除額_4行目DA
        {
            get { return _社会保険等の控除額_4行目DA; }
        }

        protected decimal? _社会保険等の控除後の額_4行目Amt;
        public decimal? 社会保険等の控除後の額_4行目Amt
        {
            get { return _社会保険等の控除後の額_4行目Amt; }
        }

        protected int? _扶養親族等の人数_4行目;
        public int? 扶養親族等の人数_4行目
        {
            get { return _扶養親族等の人数_4行目; }
        }

        protected decimal? _算出税額_4行目TxA;
        public decimal? 算出税額_4行目TxA
        {
            get { return _算出税額_4行目TxA; }
        }

        /// <summary>
        /// Non-null only for a settled employee whose list has exactly four bonuses.
        /// </summary>
        protected decimal? _年末調整による過不足税額_4行目TxA;
        public decimal? 年末調整による過不足税額_4行目TxA
        {
            get { return _年末調整による過不足税額_4行目TxA; }
        }

        protected decimal? _差引徴収税額_4行目TxA;
        public decimal? 差引徴収税額_4行目TxA
        {
            get { return _差引徴収税額_4行目TxA; }
        }

        /// <summary>
        /// Fifth summary row, filled by Set5行目 from index 4; it has no detail-row counterpart, and
        /// bonuses at index 5 and beyond get no row at all.
        /// </summary>
        protected int? _支給月日の月_5行目;
        public int? 支給月日の月_5行目
        {
            get { return _支給月日の月_5行目; }
        }

        protected int? _支給月日の日_5行目;
        public int? 支給月日の日_5行目
        {
            get { return _支給月日の日_5行目; }
        }

        protected decimal? _総支給金額_5行目Amt;
        public decimal? 総支給金額_5行目Amt
        {
            get { return _総支給金額_5行目Amt; }
        }

        protected decimal? _社会保険等の控除額_5行目DA;
        public decimal? 社会保険等の控除額_5行目DA
        {
            get { return _社会保険等の控除額_5行目DA; }
        }

        protected decimal? _社会保険等の控除後の額_5行目Amt;
        public decimal? 社会保険等の控除後の額_5行目Amt
        {
            get { return _社会保険等の控除後の額_5行目Amt; }
        }

        protected int? _扶養親族等の人数_5行目;
        public int? 扶養親族等の人数_5行目
        {
            get { return _扶養親族等の人数_5行目; }
        }

        protected decimal? _算出税額_5行目TxA;
        public decimal? 算出税額_5行目TxA
        {
            get { return _算出税額_5行目TxA; }
        }

        /// <summary>
        /// Non-null only when the list has exactly five bonuses under settlement; with six or more,
        /// Get年末調整による過不足税額 returns null for every row.
        /// </summary>
        protected decimal? _年末調整による過不足税額_5行目TxA;
        public decimal? 年末調整による過不足税額_5行目TxA
        {
            get { return _年末調整による過不足税額_5行目TxA; }
        }

        protected decimal? _差引徴収税額_5行目TxA;
        public decimal? 差引徴収税額_5行目TxA
        {
            get { return _差引徴収税額_5行目TxA; }
        }

        /// <summary>
        /// Summary totals are non-nullable and are set by SetTotal over every bonus in the list,
        /// including unpaid ones and those past the fifth row, so they can exceed the sum of the
        /// visible rows.
        /// </summary>
        protected decimal _総支給金額_計TA;
        public decimal 総支給金額_計TA
        {
            get { return _総支給金額_計TA; }
        }

        protected decimal _社会保険等の控除額_計TDA;
        public decimal 社会保険等の控除額_計TDA
        {
            get { return _社会保険等の控除額_計TDA; }
        }

        protected decimal _社会保険等の控除後の額_計TA;
        public decimal 社会保険等の控除後の額_計TA
        {
            get { return _社会保険等の控除後の額_計TA; }
        }
        protected decimal _算出税額_計TxA;
        public decimal 算出税額_計TxA
        {
            get { return _算出税額_計TxA; }
        }

        /// <summary>
        /// Takes each bonus's own 差引徴収税額 property rather than the row values, plus the adjustment
        /// difference appended once when 賞与精算された is true.
        /// </summary>
        protected decimal _差引徴収税額_計TxA;
        public decimal 差引徴収税額_計TxA
        {
            get { return _差引徴収税額_計TxA; }
        }



        #endregion

        #region 給与\賞与明細情報

        /// <summary>
        /// First detail row, filled by Set1行目_ヒサゴ from detail entry 0 only when that entry is 支給対象;
        /// the date is a string formatted by Get支給月日String_ヒサゴ, not a month/day pair.
        /// </summary>
        protected string _支給月日_賞与区分1;
        public string 支給月日_賞与区分1
        {
            get { return _支給月日_賞与区分1; }
        }

        /// <summary>
        /// Copied from 給与賞与等明細.基本給 of the paired detail entry.
        /// </summary>
        protected decimal? _基本給_賞与区分1Amt;
        public decimal? 基本給_賞与区分1Amt
        {
            get { return _基本給_賞与区分1Amt; }
        }

        /// <summary>
        /// Per-row user-defined payment slots exist for 1, 2, 3 and 5; only the totals block below
        /// has a slot 4.
        /// </summary>
        protected decimal? _ユーザー定義_支給1_賞与区分1Amt;
        public decimal? ユーザー定義_支給1_賞与区分1Amt
        {
            get { return _ユーザー定義_支給1_賞与区分1Amt; }
        }

        protected decimal? _ユーザー定義_支給2_賞与区分1Amt;
        public decimal? ユーザー定義_支給2_賞与区分1Amt
        {
            get { return _ユーザー定義_支給2_賞与区分1Amt; }
        }

        protected decimal? _ユーザー定義_支給3_賞与区分1Amt;
        public decimal? ユーザー定義_支給3_賞与区分1Amt
        {
            get { return _ユーザー定義_支給3_賞与区分1Amt; }
        }

        /// <summary>
        /// Written twice: first by Set1行目 and then by Set1行目_ヒサゴ, both through Get税率 on the same
        /// index-0 bonus; if the detail entry is unpaid, the value from Set1行目 remains.
        /// </summary>
        protected decimal? _税率_賞与区分1TxR;
        public decimal? 税率_賞与区分1TxR
        {
            get { return _税率_賞与区分1TxR; }
        }

        protected decimal? _ユーザー定義_支給5_賞与区分1Amt;
        public decimal? ユーザー定義_支給5_賞与区分1Amt
        {
            get { return _ユーザー定義_支給5_賞与区分1Amt; }
        }

        /// <summary>
        /// Computed by Getその他支給Amt_賞与 from the detail entry rather than copied from a field.
        /// </summary>
        protected decimal? _その他支給_賞与区分1Amt;
        public decimal? その他支給_賞与区分1Amt
        {
            get { return _その他支給_賞与区分1Amt; }
        }

        /// <summary>
        /// Copied from 給与賞与等明細.課税対象額.
        /// </summary>
        protected decimal? _課税対象額_賞与区分1Amt;
        public decimal? 課税対象額_賞与区分1Amt
        {
            get { return _課税対象額_賞与区分1Amt; }
        }

        protected decimal? _支給額計_賞与区分1TA;
        public decimal? 支給額計_賞与区分1TA
        {
            get { return _支給額計_賞与区分1TA; }
        }

        /// <summary>
        /// Health and pension premiums go through biz-logic getters, while 雇用保険料 and 社会保険料合計 are
        /// copied directly from the detail entry.
        /// </summary>
        protected decimal? _健康保険料_賞与区分1DA;
        public decimal? 健康保険料_賞与区分1DA
        {
            get { return _健康保険料_賞与区分1DA; }
        }

        protected decimal? _厚生年金保険料_賞与区分1DA;
        public decimal? 厚生年金保険料_賞与区分1DA
        {
            get { return _厚生年金保険料_賞与区分1DA; }
        }

        protected decimal? _雇用保険料_賞与区分1DA;
        public decimal? 雇用保険料_賞与区分1DA
        {
            get { return _雇用保険料_賞与区分1DA; }
        }

        protected decimal? _社会保険料合計_賞与区分1DA;
        public decimal? 社会保険料合計_賞与区分1DA
        {
            get { return _社会保険料合計_賞与区分1DA; }
        }

        protected decimal? _所得税_賞与区分1TxA;
        public decimal? 所得税_賞与区分1TxA
        {
            get { return _所得税_賞与区分1TxA; }
        }

        protected decimal? _住民税_賞与区分1TxA;
        public decimal? 住民税_賞与区分1TxA
        {
            get { return _住民税_賞与区分1TxA; }
        }

        /// <summary>
        /// Computed by Getその他の控除DA_賞与 from the detail entry.
        /// </summary>
        protected decimal? _その他の控除_賞与区分1DA;
        public decimal? その他の控除_賞与区分1DA
        {
            get { return _その他の控除_賞与区分1DA; }
        }

        protected decimal? _控除額計_賞与区分1TDA;
        public decimal? 控除額計_賞与区分1TDA
        {
            get { return _控除額計_賞与区分1TDA; }
        }

        protected decimal? _差引支給額_賞与区分1TA;
        public decimal? 差引支給額_賞与区分1TA
        {
            get { return _差引支給額_賞与区分1TA; }
        }

        /// <summary>
        /// Second detail row, filled by Set2行目_ヒサゴ from detail entry 1 when that entry is paid.
        /// </summary>
        protected string _支給月日_賞与区分2;
        public string 支給月日_賞与区分2
        {
            get { return _支給月日_賞与区分2; }
        }

        protected decimal? _基本給_賞与区分2Amt;
        public decimal? 基本給_賞与区分2Amt
        {
            get { return _基本給_賞与区分2Amt; }
        }

        protected decimal? _ユーザー定義_支給1_賞与区分2Amt;
        public decimal? ユーザー定義_支給1_賞与区分2Amt
        {
            get { return _ユーザー定義_支給1_賞与区分2Amt; }
        }

        protected decimal? _ユーザー定義_支給2_賞与区分2Amt;
        public decimal? ユーザー定義_支給2_賞与区分2Amt
        {
            get { return _ユーザー定義_支給2_賞与区分2Amt; }
        }

        protected decimal? _ユーザー定義_支給3_賞与区分2Amt;
        public decimal? ユーザー定義_支給3_賞与区分2Amt
        {
            get { return _ユーザー定義_支給3_賞与区分2Amt; }
        }

        /// <summary>
        /// Set by Set2行目 and then Set2行目_ヒサゴ through Get税率 on the bonus at index 1.
        /// </summary>
        protected decimal? _税率_賞与区分2TxR;
        public decimal? 税率_賞与区分2TxR
        {
            get { return _税率_賞与区分2TxR; }
        }

        protected decimal? _ユーザー定義_支給5_賞与区分2Amt;
        public decimal? ユーザー定義_支給5_賞与区分2Amt
        {
            get { return _ユーザー定義_支給5_賞与区分2Amt; }
        }

        protected decimal? _その他支給_賞与区分2Amt;
        public decimal? その他支給_賞与区分2Amt
        {
            get { return _その他支給_賞与区分2Amt; }
        }

        protected decimal? _課税対象額_賞与区分2Amt;
        public decimal? 課税対象額_賞与区分2Amt
        {
            get { return _課税対象額_賞与区分2Amt; }
        }

        protected decimal? _支給額計_賞与区分2TA;
        public decimal? 支給額計_賞与区分2TA
        {
            get { return _支給額計_賞与区分2TA; }
        }

        protected decimal? _健康保険料_賞与区分2DA;
        public decimal? 健康保険料_賞与区分2DA
        {
            get { return _健康保険料_賞与区分2DA; }
        }

        protected decimal? _厚生年金保険料_賞与区分2DA;
        public decimal? 厚生年金保険料_賞与区分2DA
        {
            get { return _厚生年金保険料_賞与区分2DA; }
        }

        protected decimal? _雇用保険料_賞与区分2DA;
        public decimal? 雇用保険料_賞与区分2DA
        {
            get { return _雇用保険料_賞与区分2DA; }
        }

        protected decimal? _社会保険料合計_賞与区分2DA;
        public decimal? 社会保険料合計_賞与区分2DA
        {
            get { return _社会保険料合計_賞与区分2DA; }
        }

        protected decimal? _所得税_賞与区分2TxA;
        public decimal? 所得税_賞与区分2TxA
        {
            get { return _所得税_賞与区分2TxA; }
        }

        protected decimal? _住民税_賞与区分2TxA;
        public decimal? 住民税_賞与区分2TxA
        {
            get { return _住民税_賞与区分2TxA; }
        }

        protected decimal? _その他の控除_賞与区分2DA;
        public decimal? その他の控除_賞与区分2DA
        {
            get { return _その他の控除_賞与区分2DA; }
        }

        protected decimal? _控除額計_賞与区分2TDA;
        public decimal? 控除額計_賞与区分2TDA
        {
            get { return _控除額計_賞与区分2TDA; }
        }

        protected decimal? _差引支給額_賞与区分2TA;
        public decimal? 差引支給額_賞与区分2TA
        {
            get { return _差引支給額_賞与区分2TA; }
        }

        /// <summary>
        /// Third detail row, filled by Set3行目_ヒサゴ from detail entry 2 when that entry is paid.
        /// </summary>
        protected string _支給月日_賞与区分3;
        public string 支給月日_賞与区分3
        {
            get { return _支給月日_賞与区分3; }
        }

        protected decimal? _基本給_賞与区分3Amt;
        public decimal? 基本給_賞与区分3Amt
        {
            get { return _基本給_賞与区分3Amt; }
        }

        protected decimal? _ユーザー定義_支給1_賞与区分3Amt;
        public decimal? ユーザー定義_支給1_賞与区分3Amt
        {
            get { return _ユーザー定義_支給1_賞与区分3Amt; }
        }

        protected decimal? _ユーザー定義_支給2_賞与区分3Amt;
        public decimal? ユーザー定義_支給2_賞与区分3Amt
        {
            get { return _ユーザー定義_支給2_賞与区分3Amt; }
        }

        protected decimal? _ユーザー定義_支給3_賞与区分3Amt;
        public decimal? ユーザー定義_支給3_賞与区分3Amt
        {
            get { return _ユーザー定義_支給3_賞与区分3Amt; }
        }

        protected decimal? _税率_賞与区分3TxR;
        public decimal? 税率_賞与区分3TxR
        {
            get { return _税率_賞与区分3TxR; }
        }

        protected decimal? _ユーザー定義_支給5_賞与区分3Amt;
        public decimal? ユーザー定義_支給5_賞与区分3Amt
        {
            get { return _ユーザー定義_支給5_賞与区分3Amt; }
        }

        protected decimal? _その他支給_賞与区分3Amt;
        public decimal? その他支給_賞与区分3Amt
        {
            get { return _その他支給_賞与区分3Amt; }
        }

        protected decimal? _課税対象額_賞与区分3Amt;
        public decimal? 課税対象額_賞与区分3Amt
        {
            get { return _課税対象額_賞与区分3Amt; }
        }

        protected decimal? _支給額計_賞与区分3TA;
        public decimal? 支給額計_賞与区分3TA
        {
            get { return _支給額計_賞与区分3TA; }
        }

        protected decimal? _健康保険料_賞与区分3DA;
        public decimal? 健康保険料_賞与区分3DA
        {
            get { return _健康保険料_賞与区分3DA; }
        }

        protected decimal? _厚生年金保険料_賞与区分3DA;
        public decimal? 厚生年金保険料_賞与区分3DA
        {
            get { return _厚生年金保険料_賞与区分3DA; }
        }

        protected decimal? _雇用保険料_賞与区分3DA;
        public decimal? 雇用保険料_賞与区分3DA
        {
            get { return _雇用保険料_賞与区分3DA; }
        }

        protected decimal? _社会保険料合計_賞与区分3DA;
        public decimal? 社会保険料合計_賞与区分3DA
        {
            get { return _社会保険料合計_賞与区分3DA; }
        }

        protected decimal? _所得税_賞与区分3TxA;
        public decimal? 所得税_賞与区分3TxA
        {
            get { return _所得税_賞与区分3TxA; }
        }

        protected decimal? _住民税_賞与区分3TxA;
        public decimal? 住民税_賞与区分3TxA
        {
            get { return _住民税_賞与区分3TxA; }
        }

        protected decimal? _その他の控除_賞与区分3DA;
        public decimal? その他の控除_賞与区分3DA
        {
            get { return _その他の控除_賞与区分3DA; }
        }

        protected decimal? _控除額計_賞与区分3TDA;
        public decimal? 控除額計_賞与区分3TDA
        {
            get { return _控除額計_賞与区分3TDA; }
        }

        protected decimal? _差引支給額_賞与区分3TA;
        public decimal? 差引支給額_賞与区分3TA
        {
            get { return _差引支給額_賞与区分3TA; }
        }

        /// <summary>
        /// Fourth detail row, filled by Set4行目_ヒサゴ from detail entry 3; detail entries from index 4
        /// on have no row but still count in the totals.
        /// </summary>
        protected string _支給月日_賞与区分4;
        public string 支給月日_賞与区分4
        {
            get { return _支給月日_賞与区分4; }
        }

        protected decimal? _基本給_賞与区分4Amt;
        public decimal? 基本給_賞与区分4Amt
        {
            get { return _基本給_賞与区分4Amt; }
        }

        protected decimal? _ユーザー定義_支給1_賞与区分4Amt;
        public decimal? ユーザー定義_支給1_賞与区分4Amt
        {
            get { return _ユーザー定義_支給1_賞与区分4Amt; }
        }

        protected decimal? _ユーザー定義_支給2_賞与区分4Amt;
        public decimal? ユーザー定義_支給2_賞与区分4Amt
        {
            get { return _ユーザー定義_支給2_賞与区分4Amt; }
        }

        protected decimal? _ユーザー定義_支給3_賞与区分4Amt;
        public decimal? ユーザー定義_支給3_賞与区分4Amt
        {
            get { return _ユーザー定義_支給3_賞与区分4Amt; }
        }

        protected decimal? _税率_賞与区分4TxR;
        public decimal? 税率_賞与区分4TxR
        {
            get { return _税率_賞与区分4TxR; }
        }

        protected decimal? _ユーザー定義_支給5_賞与区分4Amt;
        public decimal? ユーザー定義_支給5_賞与区分4Amt
        {
            get { return _ユーザー定義_支給5_賞与区分4Amt; }
        }

        protected decimal? _その他支給_賞与区分4Amt;
        public decimal? その他支給_賞与区分4Amt
        {
            get { return _その他支給_賞与区分4Amt; }
        }

        protected decimal? _課税対象額_賞与区分4Amt;
        public decimal? 課税対象額_賞与区分4Amt
        {
            get { return _課税対象額_賞与区分4Amt; }
        }

        protected decimal? _支給額計_賞与区分4TA;
        public decimal? 支給額計_賞与区分4TA
        {
            get { return _支給額計_賞与区分4TA; }
        }

        protected decimal? _健康保険料_賞与区分4DA;
        public decimal? 健康保険料_賞与区分4DA
        {
            get { return _健康保険料_賞与区分4DA; }
        }

        protected decimal? _厚生年金保険料_賞与区分4DA;
        public decimal? 厚生年金保険料_賞与区分4DA
        {
            get { return _厚生年金保険料_賞与区分4DA; }
        }

        protected decimal? _雇用保険料_賞与区分4DA;
        public decimal? 雇用保険料_賞与区分4DA
        {
            get { return _雇用保険料_賞与区分4DA; }
        }

        protected decimal? _社会保険料合計_賞与区分4DA;
        public decimal? 社会保険料合計_賞与区分4DA
        {
            get { return _社会保険料合計_賞与区分4DA; }
        }

        protected decimal? _所得税_賞与区分4TxA;
        public decimal? 所得税_賞与区分4TxA
        {
            get { return _所得税_賞与区分4TxA; }
        }

        protected decimal? _住民税_賞与区分4TxA;
        public decimal? 住民税_賞与区分4TxA
        {
            get { return _住民税_賞与区分4TxA; }
        }

        protected decimal? _その他の控除_賞与区分4DA;
        public decimal? その他の控除_賞与区分4DA
        {
            get { return _その他の控除_賞与区分4DA; }
        }

        protected decimal? _控除額計_賞与区分4TDA;
        public decimal? 控除額計_賞与区分4TDA
        {
            get { return _控除額計_賞与区分4TDA; }
        }

        protected decimal? _差引支給額_賞与区分4TA;
        public decimal? 差引支給額_賞与区分4TA
        {
            get { return _差引支給額_賞与区分4TA; }
        }

        /// <summary>
        /// Set only by Set5行目, because there is no fifth detail row to overwrite it.
        /// </summary>
        protected decimal? _税率_賞与区分5TxR;
        public decimal? 税率_賞与区分5TxR
        {
            get { return _税率_賞与区分5TxR; }
        }

        /// <summary>
        /// Detail totals are summed by SetTotal_ヒサゴ over every paid entry in the detail list, not
        /// only the four entries shown as rows.
        /// </summary>
        protected decimal? _基本給_賞与計TA;
        public decimal? 基本給_賞与計TA
        {
            get { return _基本給_賞与計TA; }
        }

        /// <summary>
        /// InitializeTotal_ヒサゴ sets all five user-defined totals to null, and SetTotal_ヒサゴ never
        /// adds to them, so after construction they read null.
        /// </summary>
        protected decimal? _ユーザー定義_支給1_賞与計TA;
        public decimal? ユーザー定義_支給1_賞与計TA
        {
            get { return _ユーザー定義_支給1_賞与計TA; }
        }

        protected decimal? _ユーザー定義_支給2_賞与計TA;
        public decimal? ユーザー定義_支給2_賞与計TA
        {
            get { return _ユーザー定義_支給2_賞与計TA; }
        }

        protected decimal? _ユーザー定義_支給3_賞与計TA;
        public decimal? ユーザー定義_支給3_賞与計TA
        {
            get { return _ユーザー定義_支給3_賞与計TA; }
        }

        protected decimal? _ユーザー定義_支給4_賞与計TA;
        public decimal? ユーザー定義_支給4_賞与計TA
        {
            get { return _ユーザー定義_支給4_賞与計TA; }
        }

        protected decimal? _ユーザー定義_支給5_賞与計TA;
        public decimal? ユーザー定義_支給5_賞与計TA
        {
            get { return _ユーザー定義_支給5_賞与計TA; }
        }

        protected decimal? _その他支給_賞与計TA;
        public decimal? その他支給_賞与計TA
        {
            get { return _その他支給_賞与計TA; }
        }

        protected decimal? _課税対象額_賞与計TA;
        public decimal? 課税対象額_賞与計TA
        {
            get { return _課税対象額_賞与計TA; }
        }

        protected decimal? _支給額計_賞与計TA;
        public decimal? 支給額計_賞与計TA
        {
            get { return _支給額計_賞与計TA; }
        }

        protected decimal? _健康保険料_賞与計TDA;
        public decimal? 健康保険料_賞与計TDA
        {
            get { return _健康保険料_賞与計TDA; }
        }

        protected decimal? _厚生年金保険料_賞与計TDA;
        public decimal? 厚生年金保険料_賞与計TDA
        {
            get { return _厚生年金保険料_賞与計TDA; }
        }

        protected decimal? _雇用保険料_賞与計TDA;
        public decimal? 雇用保険料_賞与計TDA
        {
            get { return _雇用保険料_賞与計TDA; }
        }

        protected decimal? _社会保険料合計_賞与計TDA;
        public decimal? 社会保険料合計_賞与計TDA
        {
            get { return _社会保険料合計_賞与計TDA; }
        }

        protected decimal? _所得税_賞与計TTxA;
        public decimal? 所得税_賞与計TTxA
        {
            get { return _所得税_賞与計TTxA; }
        }

        /// <summary>
        /// Also reset to null by InitializeTotal_ヒサゴ and not accumulated, so it reads null after
        /// construction.
        /// </summary>
        protected decimal? _住民税_賞与計TTxA;
        public decimal? 住民税_賞与計TTxA
        {
            get { return _住民税_賞与計TTxA; }
        }

        protected decimal? _その他の控除_賞与計TDA;
        public decimal? その他の控除_賞与計TDA
        {
            get { return _その他の控除_賞与計TDA; }
        }

        /// <summary>
        /// Accumulated from each paid entry's own 控除額計, not from the deduction totals above.
        /// </summary>
        protected decimal? _控除額計_賞与計TDA;
        public decimal? 控除額計_賞与計TDA
        {
            get { return _控除額計_賞与計TDA; }
        }

        protected decimal? _差引支給額_賞与計TA;
        public decimal? 差引支給額_賞与計TA
        {
            get { return _差引支給額_賞与計TA; }
        }

        #endregion

        #endregion

        #region 内部宣言
        //基本的に、外部から渡される情報は、渡されたままでKeepする(列挙子など特別なものは左記の限りではない)
        private EmployeeModel _employeeModel;
        /// <summary>
        /// Bonuses in row order: index 0 feeds row 1, and so on. The count decides which row is
        /// final, so order and length both change the output.
        /// </summary>
        private List<賞与等> _賞与等List;
        /// <summary>
        /// Detail entries paired with _賞与等List by index; entry i supplies detail row i+1, and bonus
        /// i supplies that row's tax rate.
        /// </summary>
        private List<給与賞与等明細> _賞与等支給明細List;
        /// <summary>
        /// Used only as input to TaxCalculator.差引過不足税額の計算 for the adjustment difference.
        /// </summary>
        private PaymentSummaryData _paymentSummaryData;
        private NenchoSummaryData _nenchoSummaryData;
        /// <summary>
        /// Each model creates its own instance to compute tax rates, formatted dates and derived
        /// premium and deduction amounts.
        /// </summary>
        GensenChoshuboBizLogic _gensenchoshuboBizLogic = new GensenChoshuboBizLogic();
        /// <summary>
        /// Its 精算形態 and Has精算が行われた flags are two of the three conditions in 賞与精算された; it must be
        /// non-null because SetTotal always evaluates that check.
        /// </summary>
        private EmployeeNenchoStatusData _employeeNenchoStatusData;

        #endregion

        /// <summary>
        /// Keeps the passed references and computes every property at once, so changes the caller
        /// later makes to these lists are not reflected. Both lists must be non-null because Count
        /// and ElementAtOrDefault are called on them.
        /// </summary>
        public GensenChoshuboBonusModel(
            long empID,
            EmployeeModel employeeModel,
            List<賞与等> 賞与等List,
            List<給与賞与等明細> 給与賞与等明細List,
            PaymentSummaryData paymentSummaryData,
            NenchoSummaryData nenchoSummaryData,
            EmployeeNenchoStatusData employeeNenchoStatusData)
        {
            _employeeModel = employeeModel;
            _賞与等List = 賞与等List;
            _賞与等支給明細List = 給与賞与等明細List;
            _paymentSummaryData = paymentSummaryData;
            _nenchoSummaryData = nenchoSummaryData;
            _employeeNenchoStatusData = employeeNenchoStatusData;

            // SetInitialProperties is virtual, so an override in a derived class runs here, before
            // that derived class's own constructor body.
            SetInitialProperties();
        }

        /// <summary>
        /// The order matters: SetBonus runs before SetInitialHisagoValue so the detail step can
        /// overwrite the shared tax-rate fields, and SetTotal_ヒサゴ runs last so its reset of the
        /// detail totals wins.
        /// </summary>
        protected virtual void SetInitialProperties()
        {
            //支給月日、総支給金額、社会保険等の控除金額、社会保険等の控除後の額、算出税額、年末調整による過不足額、差引徴収税額、扶養親族等の数のセットはこれで全部。
            SetBonus();

            //--------上に給与賞与、下は給与賞与の明細になる

            //賞与回ごとの明細値
            SetInitialHisagoValue();

            //給与賞与合計値
            SetTotal();

            //給与賞与末尾合計。ヒサゴ。
            SetTotal_ヒサゴ();
        }


        /// <summary>
        /// Fills the five summary rows; each row is flagged final only if the list length equals
        /// its row number.
        /// </summary>
        private void SetBonus()
        {
            // ElementAtOrDefault returns null past the end, so with three bonuses rows 4 and 5
            // receive null and return at once, and only Set3行目 gets isLast true.
            Set1行目(_賞与等List.ElementAtOrDefault(0), _賞与等List.Count == 1); 
            Set2行目(_賞与等List.ElementAtOrDefault(1), _賞与等List.Count == 2);
            Set3行目(_賞与等List.ElementAtOrDefault(2), _賞与等List.Count == 3);
            Set4行目(_賞与等List.ElementAtOrDefault(3), _賞与等List.Count == 4);
            Set5行目(_賞与等List.ElementAtOrDefault(4), _賞与等List.Count == 5);
        }

        /// <summary>
        /// ヒサゴチェックリストのために追加した情報
        /// ここで追加した情報には、
        /// 汎用源泉徴収票では不要ではあるが、
        /// 独自書式源泉徴収票、csv出力、印刷プレビュー分割印刷では「あった方がいい」情報たち。
        /// </summary>
        protected virtual void SetInitialHisagoValue()
        {
            //賞与回ごとに、内部関数を呼んでいる。
            Set1行目_ヒサゴ(_賞与等支給明細List.ElementAtOrDefault(0),
                            _賞与等List.ElementAtOrDefault(0));
            // Detail rows stop at four; a fifth detail entry is not shown as a row.
            Set2行目_ヒサゴ(_賞与等支給明細List.ElementAtOrDefault(1),
                            _賞与等List.ElementAtOrDefault(1));
            Set3行目_ヒサゴ(_賞与等支給明細List.ElementAtOrDefault(2),
                            _賞与等List.ElementAtOrDefault(2)); 
            Set4行目_ヒサゴ(_賞与等支給明細List.ElementAtOrDefault(3),
                            _賞与等List.ElementAtOrDefault(3));

            //次に、計の値を0で初期化する。
            _基本給_賞与計TA = 0.0M;
            // SetTotal_ヒサゴ later resets these again through InitializeTotal_ヒサゴ, which replaces
            // the user-defined and 住民税 zeros with null.
            _ユーザー定義_支給1_賞与計TA = 0.0M;
            _ユーザー定義_支給2_賞与計TA = 0.0M;
            _ユーザー定義_支給3_賞与計TA = 0.0M;
            _ユーザー定義_支給4_賞与計TA = 0.0M;
            _ユーザー定義_支給5_賞与計TA = 0.0M;
            _その他支給_賞与計TA = 0.0M;
            _課税対象額_賞与計TA = 0.0M;
            _支給額計_賞与計TA = 0.0M;
            _健康保険料_賞与計TDA = 0.0M;
            _厚生年金保険料_賞与計TDA = 0.0M;
            _雇用保険料_賞与計TDA = 0.0M;
            _社会保険料合計_賞与計TDA = 0.0M;
            _所得税_賞与計TTxA = 0.0M;
            _住民税_賞与計TTxA = 0.0M;
            _その他の控除_賞与計TDA = 0.0M;
            _控除額計_賞与計TDA = 0.0M;
            _差引支給額_賞与計TA = 0.0M;
        }

        /// <summary>
        /// Writes the first summary row from one bonus; isLast says whether this bonus is the final
        /// one in the list.
        /// </summary>
        private void Set1行目(賞与等 shoyo, bool isLast)
        {
            // A missing bonus leaves every row-1 field at its default null.
            if (shoyo == null) return;

            // =非支給賞与の年末調整も追加します=
            _年末調整による過不足税額_1行目TxA = Get年末調整による過不足税額(shoyo,isLast);
            // Both tax-difference fields are set before the paid check, so an unpaid final bonus
            // can still carry the year-end adjustment.
            _差引徴収税額_1行目TxA = Get差引徴収税額(shoyo, isLast);
            // Month, day, amounts and tax rate are filled only for a paid bonus; for an unpaid one
            // they stay null.
            if (!shoyo.Is支給対象) return;

            _支給月日の月_1行目 = shoyo.支給月日.Month;
            _支給月日の日_1行目 = shoyo.支給月日.Day;
            _総支給金額_1行目Amt = shoyo.総支給金額;
            _社会保険等の控除額_1行目DA = shoyo.社会保険料等の控除額;
            _社会保険等の控除後の額_1行目Amt = shoyo.社会保険料等控除後の給与等の金額;
            // Explicit int conversion of 扶養親族等の数 for the row display.
            _扶養親族等の人数_1行目 = (int)shoyo.扶養親族等の数;
            // Provisional rate; Set1行目_ヒサゴ recomputes it from the same bonus when the paired
            // detail entry is paid.
            _税率_賞与区分1TxR = _gensenchoshuboBizLogic.Get税率(shoyo);
            _算出税額_1行目TxA = shoyo.算出税額;
        }

        /// <summary>
        /// Writes the first detail row from a detail entry, taking the tax rate from the summary
        /// bonus at the same index.
        /// </summary>
        private void Set1行目_ヒサゴ(給与賞与等明細 hisagoShoyo ,賞与等 commonShoyo)
        {   
            if (hisagoShoyo == null) return;

            // An unpaid detail entry leaves the row's fields unchanged, including the tax rate
            // already set by Set1行目.
            if (!hisagoShoyo.Is支給対象) return;

            // The date is turned into display text by Get支給月日String_ヒサゴ.
            _支給月日_賞与区分1 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ( hisagoShoyo.支給月日);
            _基本給_賞与区分1Amt = hisagoShoyo.基本給;
            // Uses commonShoyo because the rate comes from the 賞与等 record; when the detail list is
            // longer than the bonus list this argument is null.
            _税率_賞与区分1TxR = _gensenchoshuboBizLogic.Get税率(commonShoyo);
            _その他支給_賞与区分1Amt = _gensenchoshuboBizLogic.Getその他支給Amt_賞与(hisagoShoyo);
            _課税対象額_賞与区分1Amt = hisagoShoyo.課税対象額;
            _支給額計_賞与区分1TA = hisagoShoyo.支給額計;
            _健康保険料_賞与区分1DA = _gensenchoshuboBizLogic.Get健康保険料DA_賞与(hisagoShoyo);
            _厚生年金保険料_賞与区分1DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(hisagoShoyo);
            _雇用保険料_賞与区分1DA = hisagoShoyo.雇用保険料;
            _社会保険料合計_賞与区分1DA = hisagoShoyo.社会保険料合計;
            _所得税_賞与区分1TxA = hisagoShoyo.所得税;
            _その他の控除_賞与区分1DA = _gensenchoshuboBizLogic.Getその他の控除DA_賞与(hisagoShoyo);
            _控除額計_賞与区分1TDA = hisagoShoyo.控除額計;
            _差引支給額_賞与区分1TA = hisagoShoyo.差引支給額;
            

        }

        /// <summary>
        /// Same pattern as Set1行目 for the bonus at index 1.
        /// </summary>
        private void Set2行目(賞与等 shoyo, bool isLast)
        {
            if (shoyo == null) return;

            // =非支給賞与の年末調整も追加します=
            _年末調整による過不足税額_2行目TxA = Get年末調整による過不足税額(shoyo,isLast);
            _差引徴収税額_2行目TxA = Get差引徴収税額(shoyo, isLast);
            if (!shoyo.Is支給対象) return;

            _支給月日の月_2行目 = shoyo.支給月日.Month;
            _支給月日の日_2行目 = shoyo.支給月日.Day;
            _総支給金額_2行目Amt = shoyo.総支給金額;
            _社会保険等の控除額_2行目DA = shoyo.社会保険料等の控除額;
            _社会保険等の控除後の額_2行目Amt = shoyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_2行目 = (int)shoyo.扶養親族等の数;
            _税率_賞与区分2TxR = _gensenchoshuboBizLogic.Get税率(shoyo);
            _算出税額_2行目TxA = shoyo.算出税額;
        }

        /// <summary>
        /// Same pattern as Set1行目_ヒサゴ for detail entry 1.
        /// </summary>
        private void Set2行目_ヒサゴ(給与賞与等明細 hisagoShoyo, 賞与等 commonShoyo)
        {
            if (hisagoShoyo == null) return;

            if (!hisagoShoyo.Is支給対象) return;

            _支給月日_賞与区分2 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(hisagoShoyo.支給月日);
            _基本給_賞与区分2Amt = hisagoShoyo.基本給;
            _税率_賞与区分2TxR = _gensenchoshuboBizLogic.Get税率(commonShoyo);
            _その他支給_賞与区分2Amt = _gensenchoshuboBizLogic.Getその他支給Amt_賞与(hisagoShoyo);
            _課税対象額_賞与区分2Amt = hisagoShoyo.課税対象額;
            _支給額計_賞与区分2TA = hisagoShoyo.支給額計;
            _健康保険料_賞与区分2DA = _gensenchoshuboBizLogic.Get健康保険料DA_賞与(hisagoShoyo);
            _厚生年金保険料_賞与区分2DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(hisagoShoyo);
            _雇用保険料_賞与区分2DA = hisagoShoyo.雇用保険料;
            _社会保険料合計_賞与区分2DA = hisagoShoyo.社会保険料合計;
            _所得税_賞与区分2TxA = hisagoShoyo.所得税;
            _その他の控除_賞与区分2DA = _gensenchoshuboBizLogic.Getその他の控除DA_賞与(hisagoShoyo);
            _控除額計_賞与区分2TDA = hisagoShoyo.控除額計;
            _差引支給額_賞与区分2TA = hisagoShoyo.差引支給額;
        }

        /// <summary>
        /// Same pattern as Set1行目 for the bonus at index 2.
        /// </summary>
        private void Set3行目(賞与等 shoyo, bool isLast)
        {
            if (shoyo == null) return;

            // =非支給賞与の年末調整も追加します=
            _年末調整による過不足税額_3行目TxA = Get年末調整による過不足税額(shoyo,isLast);
            _差引徴収税額_3行目TxA = Get差引徴収税額(shoyo, isLast);
            if (!shoyo.Is支給対象) return;

            _支給月日の月_3行目 = shoyo.支給月日.Month;
            _支給月日の日_3行目 = shoyo.支給月日.Day;
            _総支給金額_3行目Amt = shoyo.総支給金額;
            _社会保険等の控除額_3行目DA = shoyo.社会保険料等の控除額;
            _社会保険等の控除後の額_3行目Amt = shoyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_3行目 = (int)shoyo.扶養親族等の数;
            _税率_賞与区分3TxR = _gensenchoshuboBizLogic.Get税率(shoyo);
            _算出税額_3行目TxA = shoyo.算出税額;


        }

        /// <summary>
        /// Same pattern as Set1行目_ヒサゴ for detail entry 2.
        /// </summary>
        private void Set3行目_ヒサゴ(給与賞与等明細 hisagoShoyo,賞与等 commonShoyo)
        {
            if (hisagoShoyo == null) return;

            if (!hisagoShoyo.Is支給対象) return;

            _支給月日_賞与区分3 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(hisagoShoyo.支給月日);
            _基本給_賞与区分3Amt = hisagoShoyo.基本給;
            _税率_賞与区分3TxR = _gensenchoshuboBizLogic.Get税率(commonShoyo);
            _その他支給_賞与区分3Amt = _gensenchoshuboBizLogic.Getその他支給Amt_賞与(hisagoShoyo);
            _課税対象額_賞与区分3Amt = hisagoShoyo.課税対象額;
            _支給額計_賞与区分3TA = hisagoShoyo.支給額計;
            _健康保険料_賞与区分3DA = _gensenchoshuboBizLogic.Get健康保険料DA_賞与(hisagoShoyo);
            _厚生年金保険料_賞与区分3DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(hisagoShoyo);
            _雇用保険料_賞与区分3DA = hisagoShoyo.雇用保険料;
            _社会保険料合計_賞与区分3DA = hisagoShoyo.社会保険料合計;
            _所得税_賞与区分3TxA = hisagoShoyo.所得税;
            _その他の控除_賞与区分3DA = _gensenchoshuboBizLogic.Getその他の控除DA_賞与(hisagoShoyo);
            _控除額計_賞与区分3TDA = hisagoShoyo.控除額計;
            _差引支給額_賞与区分3TA = hisagoShoyo.差引支給額;
        }

        /// <summary>
        /// Same pattern as Set1行目 for the bonus at index 3.
        /// </summary>
        private void Set4行目(賞与等 shoyo, bool isLast)
        {
            if (shoyo == null) return;

            // =非支給賞与の年末調整も追加します=
            _年末調整による過不足税額_4行目TxA = Get年末調整による過不足税額(shoyo,isLast);
            _差引徴収税額_4行目TxA = Get差引徴収税額(shoyo, isLast);
            if (!shoyo.Is支給対象) return;

            _支給月日の月_4行目 = shoyo.支給月日.Month;
            _支給月日の日_4行目 = shoyo.支給月日.Day;
            _総支給金額_4行目Amt = shoyo.総支給金額;
            _社会保険等の控除額_4行目DA = shoyo.社会保険料等の控除額;
            _社会保険等の控除後の額_4行目Amt = shoyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_4行目 = (int)shoyo.扶養親族等の数;
            _税率_賞与区分4TxR = _gensenchoshuboBizLogic.Get税率(shoyo);
            _算出税額_4行目TxA = shoyo.算出税額;
        }

        /// <summary>
        /// Same pattern as Set1行目_ヒサゴ for detail entry 3, the last detail row.
        /// </summary>
        private void Set4行目_ヒサゴ(給与賞与等明細 hisagoShoyo, 賞与等 commonShoyo)
        {
            if (hisagoShoyo == null) return;

            if (!hisagoShoyo.Is支給対象) return;

            _支給月日_賞与区分4 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(hisagoShoyo.支給月日);
            _基本給_賞与区分4Amt = hisagoShoyo.基本給;
            _税率_賞与区分4TxR = _gensenchoshuboBizLogic.Get税率(commonShoyo);
            _その他支給_賞与区分4Amt = _gensenchoshuboBizLogic.Getその他支給Amt_賞与(hisagoShoyo);
            _課税対象額_賞与区分4Amt = hisagoShoyo.課税対象額;
            _支給額計_賞与区分4TA = hisagoShoyo.支給額計;
            _健康保険料_賞与区分4DA = _gensenchoshuboBizLogic.Get健康保険料DA_賞与(hisagoShoyo);
            _厚生年金保険料_賞与区分4DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(hisagoShoyo);
            _雇用保険料_賞与区分4DA = hisagoShoyo.雇用保険料;
            _社会保険料合計_賞与区分4DA = hisagoShoyo.社会保険料合計;
            _所得税_賞与区分4TxA = hisagoShoyo.所得税;
            _その他の控除_賞与区分4DA = _gensenchoshuboBizLogic.Getその他の控除DA_賞与(hisagoShoyo);
            _控除額計_賞与区分4TDA = hisagoShoyo.控除額計;
            _差引支給額_賞与区分4TA = hisagoShoyo.差引支給額;
        }

        /// <summary>
        /// Same pattern as Set1行目 for the bonus at index 4; nothing later overwrites its tax rate.
        /// </summary>
        private void Set5行目(賞与等 shoyo, bool isLast)
        {
            if (shoyo == null) return;

            // =非支給賞与の年末調整も追加します=
            _年末調整による過不足税額_5行目TxA = Get年末調整による過不足税額(shoyo,isLast);
            _差引徴収税額_5行目TxA = Get差引徴収税額(shoyo, isLast);
            if (!shoyo.Is支給対象) return;

            _支給月日の月_5行目 = shoyo.支給月日.Month;
            _支給月日の日_5行目 = shoyo.支給月日.Day;
            _総支給金額_5行目Amt = shoyo.総支給金額;
            _社会保険等の控除額_5行目DA = shoyo.社会保険料等の控除額;
            _社会保険等の控除後の額_5行目Amt = shoyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_5行目 = (int)shoyo.扶養親族等の数;
            // The only assignment of 税率_賞与区分5TxR in this class.
            _税率_賞与区分5TxR = _gensenchoshuboBizLogic.Get税率(shoyo);
            _算出税額_5行目TxA = shoyo.算出税額;
        }

        /// <summary>
        /// この時点で算出済みの各値から合計値を算出しセットする
        /// </summary>
        private void SetTotal()
        {
            // Gathers each amount into its own list and passes the array to CommonBizLogic.合計 for
            // the total.
            var 支給額 = new List<decimal>();
            var 社会保険料等の控除額 = new List<decimal>();
            var 社会保険料等控除後の給与等の金額 = new List<decimal>();
            var 算出税額 = new List<decimal>();
            var 差引徴収税額 = new List<decimal>();

            // Walks every bonus, paid or not and beyond the fifth, so the totals do not depend on
            // which rows are visible.
            foreach (var shoyo in _賞与等List)
            {
                支給額.Add(shoyo.総支給金額);
                社会保険料等の控除額.Add(shoyo.社会保険料等の控除額);
                社会保険料等控除後の給与等の金額.Add(shoyo.社会保険料等控除後の給与等の金額);
                算出税額.Add(shoyo.算出税額);
                // Reads the bonus's stored 差引徴収税額, not the row value from Get差引徴収税額, so the
                // adjustment is added only once below.
                差引徴収税額.Add(shoyo.差引徴収税額);
            }
            // With settlement, for example stored values 10,000 and 12,000 and a difference of
            // -5,000, the list becomes [10000, 12000, -5000].
            if (賞与精算された())
            {
                差引徴収税額.Add(TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData));
            }
            

            // An empty bonus list passes empty arrays here, and the result depends on
            // CommonBizLogic.合計.
            _総支給金額_計TA = CommonBizLogic.合計(支給額.ToArray());
            _社会保険等の控除額_計TDA = CommonBizLogic.合計(社会保険料等の控除額.ToArray());
            _社会保険等の控除後の額_計TA = CommonBizLogic.合計(社会保険料等控除後の給与等の金額.ToArray());
            _算出税額_計TxA = CommonBizLogic.合計(算出税額.ToArray());
            _差引徴収税額_計TxA = CommonBizLogic.合計(差引徴収税額.ToArray());
        }

        /// <summary>
        /// Resets the detail totals before accumulation: amounts that are summed start at 0, and
        /// the user-defined and 住民税 totals become null.
        /// </summary>
        private void InitializeTotal_ヒサゴ()
        {
            _基本給_賞与計TA = 0.0M;
            // Null rather than 0 so these totals show no value, since SetTotal_ヒサゴ never adds to
            // them.
            _ユーザー定義_支給1_賞与計TA = null;
            _ユーザー定義_支給2_賞与計TA = null;
            _ユーザー定義_支給3_賞与計TA = null;
            _ユーザー定義_支給4_賞与計TA = null;
            _ユーザー定義_支給5_賞与計TA = null;
            _その他支給_賞与計TA = 0.0M;
            _課税対象額_賞与計TA = 0.0M;
            _支給額計_賞与計TA = 0.0M;
            _健康保険料_賞与計TDA = 0.0M;
            _厚生年金保険料_賞与計TDA = 0.0M;
            _雇用保険料_賞与計TDA = 0.0M;
            _社会保険料合計_賞与計TDA = 0.0M;
            _所得税_賞与計TTxA = 0.0M;
            _住民税_賞与計TTxA = null;
            _その他の控除_賞与計TDA = 0.0M;
            _控除額計_賞与計TDA = 0.0M;
            _差引支給額_賞与計TA = 0.0M;
        }

        /// <summary>
        /// 賞与ヒサゴの合計値をセットする
        /// </summary>
        private void SetTotal_ヒサゴ()
        {
            // Reset first so the totals do not depend on what SetInitialHisagoValue or a derived
            // override left in the fields.
            InitializeTotal_ヒサゴ();

            // Covers the whole detail list, so a fifth or later paid entry counts in the totals
            // without having its own row.
            foreach (var 支給明細 in _賞与等支給明細List)
            {
                // Unpaid entries are skipped, matching the per-row methods, which leave unpaid
                // rows empty.
                if (支給明細.Is支給対象)
                {
                    // The same derived getters as the per-row methods are used, so totals agree
                    // with the rows they cover.
                    _基本給_賞与計TA += 支給明細.基本給;
                    _その他支給_賞与計TA += _gensenchoshuboBizLogic.Getその他支給Amt_賞与(支給明細);
                    _課税対象額_賞与計TA += 支給明細.課税対象額;
                    _支給額計_賞与計TA += 支給明細.支給額計;
                    _健康保険料_賞与計TDA += _gensenchoshuboBizLogic.Get健康保険料DA_賞与(支給明細);
                    _厚生年金保険料_賞与計TDA += _gensenchoshuboBizLogic.Get厚生年金保険料DA(支給明細);
                    _雇用保険料_賞与計TDA += 支給明細.雇用保険料;
                    _社会保険料合計_賞与計TDA += 支給明細.社会保険料合計;
                    _所得税_賞与計TTxA += 支給明細.所得税;
                    _その他の控除_賞与計TDA += _gensenchoshuboBizLogic.Getその他の控除DA_賞与(支給明細);
                    _控除額計_賞与計TDA += 支給明細.控除額計;
                    _差引支給額_賞与計TA += 支給明細.差引支給額;
                }
            }
        }

        /// <summary>
        /// <para>年末調整による過不足税額の項目に値をセットするのは、</para>
        /// <para>従業員が年調対象であり且つ賞与精算された時の最終回のみで、それ以外の場合にはnullをセットし、</para>
        /// <para>賞与が6回以上の場合にはセットしない。</para>
        /// </summary>
        /// <param name="shoyo"></param>
        /// <returns></returns>
        private decimal? Get年末調整による過不足税額(賞与等 shoyo, bool isLast)
        {
            //6回以上なら返さない。
            if (this._賞与等List.Count >= 6)
            {
                // With six or more bonuses no row is flagged final anyway, so every row's
                // adjustment field stays null.
                return null;
            }

            //反映前なら返さない
            if (賞与精算された())
            {
                //賞与精算回数目かつ最後ならば返す。
                if (isLast)
                {
                    // Only the final bonus carries the difference; earlier bonuses in a settled
                    // year return null.
                    return TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData); 
                
                }


            }
            // Also reached when settlement has not happened, whether or not the bonus was paid.
            return null; 

        }
            

        /// <summary>
        /// <para>差引徴収税額を返す。</para>
        /// <para>賞与精算された最終回は算出税額に差引過不足税額を加えた額、非支給の回はnull、それ以外は算出税額とする。</para>
        /// </summary>
        private decimal? Get差引徴収税額(賞与等 shoyo, bool isLast)
        {

            //反映前なら返さない
            if (賞与精算された())
            {
                //賞与精算回数目かつ最後ならば返す。
                if (isLast)
                {
                    // Checked before the paid test, so a final unpaid bonus still returns a value;
                    // for example a difference of -3,000 and 算出税額 of 20,000 give 17,000.
                    return TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData) + shoyo.算出税額;

                }
            }

            // A non-final unpaid bonus shows no withheld tax.
            if (!shoyo.Is支給対象)
            {
                return null;
            }

            // A paid bonus that is not the settled final one shows its computed tax unchanged.
            return shoyo.算出税額;
            
            
        }
        /// <summary>
        /// True only when all three checks pass; it is evaluated again on each call rather than
        /// cached.
        /// </summary>
        private bool 賞与精算された()
        {
            // The first condition is that the employee's adjustment type is 賞与精算.
            if (_employeeNenchoStatusData.精算形態 != AdjustmentType.賞与精算)
            { return false; }

            // The second is that EmployeeBizLogic.Is年調対象 accepts the employee model.
            if (!EmployeeBizLogic.Is年調対象(this._employeeModel))
            {
                return false;
            }
            // The third is that settlement has actually been carried out; before that, no
            // adjustment reaches any row or total.
            if (!this._employeeNenchoStatusData.Has精算が行われた)
            { return false; }

            return true;
        }
    }
}
