/*
 * Implements sum-up steps over a 申告書B_V2_0 return, each entered through SumUp(data, kessanData).
 * Two steps reset the third-table or fourth-table fields to defaults when kessanData.帳票選択 marks
 * that table unselected. 公的年金等以外の合計所得金額計算_Model copies data onto a fresh default instance built
 * from the year in Properties.Resources.該当年度, runs a fixed sub-model list over that copy in order,
 * and copies two income totals back. Two list members defined here adjust the salary,
 * miscellaneous and first-page transfer logic. The last two steps carry loss figures from the
 * sliding board or an attached schedule to the fourth table's second page.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// Clears third-table input when that table is not chosen: each listed amount becomes null,
    /// each _編集チェック flag becomes false, and each entry's enum field gets its default value.
    /// </summary>
    public class 未使用帳票データクリア_第三表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // When the third table is selected, its data stays as entered and nothing below runs,
            // so clearing happens only for an unselected table.
            if (kessanData.帳票選択.第三表)
            {
                return SumupResult.NoError;
            }

            var page = data.Shinkoku3;
            // Entries of 特例適用条文 are reset in place rather than removed, so the collection keeps
            // its count and only the fields of each entry are blanked.
            foreach (var item in page.特例適用条文)
            {
                item.特例適用条文_所措法区分 = default(申告書BShinkoku3特例適用条文特例適用条文_所措法区分);
                item.特例適用条文_条_条名 = default(decimal?);
                item.特例適用条文_条_枝番号1 = default(decimal?);
                item.特例適用条文_条_枝番号2 = default(decimal?);
                item.特例適用条文_項 = default(decimal?);
                item.特例適用条文_号 = default(decimal?);
            }
            page.特例適用条文_編集チェック = default(bool);

            page.チ収入金額_分離課税_株式等の譲渡_未公開分 = default(decimal?);
            page.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック = default(bool);
            page.ツ収入金額_分離課税_株式等の譲渡_上場分 = default(decimal?);
            page.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック = default(bool);
            page.ト収入金額_分離課税_先物取引 = default(decimal?);
            page.所得金額_分離課税_株式等の譲渡_未公開分 = default(decimal?);
            page.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック = default(bool);
            page.所得金額_分離課税_株式等の譲渡_上場分 = default(decimal?);
            page.所得金額_分離課税_株式等の譲渡_上場分_編集チェック = default(bool);
            page.所得金額_分離課税_先物取引 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_65 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_66 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_67 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_68 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_69 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_70 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_71 = default(decimal?);
            page.税金の計算_課税される所得金額_対応分_72 = default(decimal?);
            page.税金の計算_税額_対応分_73 = default(decimal?);
            page.税金の計算_税額_対応分_73_編集チェック = default(bool);
            page.税金の計算_税額_対応分_74 = default(decimal?);
            page.税金の計算_税額_対応分_74_編集チェック = default(bool);
            page.税金の計算_税額_対応分_75 = default(decimal?);
            page.税金の計算_税額_対応分_75_編集チェック = default(bool);
            page.税金の計算_税額_対応分_76 = default(decimal?);
            page.税金の計算_税額_対応分_76_編集チェック = default(bool);
            page.税金の計算_税額_対応分_77 = default(decimal?);
            page.税金の計算_税額_対応分_77_編集チェック = default(bool);
            page.税金の計算_税額_対応分_78 = default(decimal?);
            page.税金の計算_税額_対応分_79 = default(decimal?);
            page.税金の計算_税額_対応分_79 = default(decimal?);
            page.税金の計算_税額_対応分_80 = default(decimal?);
            page.その他_株式等_本年分のから差し引く繰越損失額 = default(decimal?);
            page.その他_株式等_本年分のから差し引く繰越損失額_編集チェック = default(bool);
            page.その他_株式等_翌年以降に繰り越される損失の金額 = default(decimal?);
            page.その他_株式等_翌年以降に繰り越される損失の金額_編集チェック = default(bool);
            page.その他_配当_本年分のから差し引く繰越損失額 = default(decimal?);
            page.その他_配当_本年分のから差し引く繰越損失額_編集チェック = default(bool);
            page.その他_先物取引_本年分のから差し引く繰越損失額 = default(decimal?);
            page.その他_先物取引_翌年以降に繰り越される損失の金額 = default(decimal?);

            return SumupResult.NoError;
        }
    }

    /// <summary>
    /// Computes the total income other than public pensions by running twelve sub-models against a
    /// copy of the return rather than the return itself. List order is run order, and each
    /// sub-model sees whatever earlier ones wrote to that same copy, so inserting or reordering
    /// entries changes the inputs that later steps read.
    /// </summary>
    public class 公的年金等以外の合計所得金額計算_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 内部メンバとしてのサブモデルリスト
        /// </summary>
        protected List<IShinkokushoBSumUpModel> _sumUpModels = new List<IShinkokushoBSumUpModel>()
        {            
            new 損失額又は所得金額計算_公的年金等以外_Model(),
            new 分離課税の譲渡所得金額の計算SBからの転記_第四表1_Model(),
            new 分離課税の上場株式等の配当所得金額の計算SBからの転記_第四表1_Model(),
            new 差引損失額コントロールへの入力可否制御_第四表2_Model(),
            new 退職所得金額の計算SBからの転記_第四表1_Model(),
            new 山林所得金額の計算SBからの転記_第四表1_Model(),
            new 損益の通算計算_第四表_Model(),
            new 翌年以後に繰り越す損失額_第四表2Model(),
            new 繰越損失を差し引く計算_第四表2Model(),
            new 第四表からの転記_所得金額の合計額SB_Model(),
            new 第一表への転記用計算_第四表_Model(),
            new 損益の通算結果の取得_公的年金等以外_Model(), 
        };

        /// <summary>
        /// 計算ロジックメソッド
        /// </summary>
        /// <param name="kessanData">決算書データモデル</param>
        /// <returns></returns>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // V2.0に旧バージョンのデータを流し込む
            var dataV20Clone = Data.申告書B_V2_0.CreateDefault((Data.JNendo)int.Parse(Properties.Resources.該当年度));

            // 計算済みのデータを退避する
            dataV20Clone = Library.DataCopy.DataCopyUtility.Copy(dataV20Clone, data);

            // 参照可能なV2スキーマのみ使用してサムアップを行う
            foreach (var item in this._sumUpModels)
            {
                // Each sub-model receives the clone viewed through AsV20(), and its SumupResult is
                // discarded, so an error reported by one step neither stops the chain nor changes
                // this method's result.
                item.SumUp(dataV20Clone.AsV20(), kessanData);
            }
            // 退避したデータの計算結果を元データに書き戻す
            data.Page1.所得金額.AsV90().合計_公的年金等以外 = dataV20Clone.Page1.所得金額.AsV90().合計_公的年金等以外;
            // This method writes only 合計_公的年金等以外 and 公的年金等以外の合計所得金額 back to data; it copies no
            // other value the sub-models computed on the clone.
            data.Page1.その他.AsV90().公的年金等以外の合計所得金額 = dataV20Clone.Page1.その他.AsV90().公的年金等以外の合計所得金額;

            return SumupResult.NoError;
        }
    }

    /// <summary>
    /// Variant of the fourth-table loss-or-income step used in the chain above; it changes how
    /// salary and miscellaneous income are read and inherits everything else.
    /// </summary>
    public class 損失額又は所得金額計算_公的年金等以外_Model : 損失額又は所得金額計算_第四表_Model
    {
        /// <summary>
        /// 給与
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected override decimal? Get給与(申告書B_V2_0 data)
        {
            // While the salary field has not been edited by hand, salary income is recomputed from
            // sliding-board values; once 給与_06_編集 is set, the base class's reading is used
            // instead.
            if (!data.Page1.所得金額.給与_06_編集)
            {
                var s = data.申告書B_スライディングボード.AsV90().給与所得の金額;

                // The three sliding-board amounts and a fixed 0.0m fourth argument go to
                // 給与所得Model.Calc給与所得等の金額, and its result is returned unchanged.
                return 給与所得Model.Calc給与所得等の金額(
                    s.給与所得控除後の金額,
                    s.特定支出控除額,
                    s.所得金額調整控除額_子ども等,
                    0.0m);
            }
            return base.Get給与(data);
        }

        /// <summary>
        /// 雑
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected override decimal? Get雑(申告書B_V2_0 data)
        {
            // Miscellaneous income is the combination of the business and other miscellaneous
            // amounts from the V90 view, and the base class's reading is not consulted at all.
            var v = Add(data.Page1.所得金額.AsV90().雑_業務, data.Page1.所得金額.AsV90().雑_その他);
            // Non-positive totals become null: a combined -30000 or 0 returns null, while 45000
            // returns 45000. A null from Add stays null, because a lifted comparison with null is
            // false.
            if (v <= 0)
                v = null;
            return v;
        }



    }

    /// <summary>
    /// Runs the inherited loss-offset result step, then fills the first-page totals that exclude
    /// public pensions.
    /// </summary>
    public class 損益の通算結果の取得_公的年金等以外_Model : 損益の通算結果の取得_第四表_Model
    {
        /// <summary>
        /// 計算ロジックメソッドのオーバーライド
        /// </summary>
        /// <param name="kessanData"></param>
        /// <returns></returns>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // The base step runs first so that the transfer below reads data after the base has
            // processed it. Its result is what this override returns, yet the transfer runs
            // whatever that result is.
            var ret = base.SumUp(data, kessanData);

            第一表_公的年金等以外への転記(data);

            return ret;
        }


        /// <summary>
        /// Derives 合計_公的年金等以外 from the 損益の通算の計算書 figures less the current-year carried loss, and
        /// sets 公的年金等以外の合計所得金額 from the sliding-board total.
        /// </summary>
        private void 第一表_公的年金等以外への転記(申告書B_V2_0 data)
        {
            var p = data.Page1;
            var v = data.損益の通算の計算書;
            
            // sum only decides further down whether the total should be null; it never enters v12.
            var sum = Add(v.損益通算.通算前.短期_総合, v.損益通算.通算前.長期_総合);
            // The pre-offset short- and long-term totals choose what sum holds. If they combine to
            // -100000, the pre-offset value is kept. A result of 0, a positive value, or null
            // (treated as 0) switches sum to the post-offset short-term amount plus 計算処理_01.
            if ((sum ?? 0) >= 0)
                sum = Add(v.損益通算.所得金額.短期_総合, v.損益通算.所得金額.計算処理_01);
            // v12 draws on the post-offset 経常所得, 短期_総合 and 計算処理_01, and then 本年分差引繰越損失額_49 from
            // the first page is applied to it through Sub.
            var v12 = Sum(v.損益通算.所得金額.経常所得, v.損益通算.所得金額.短期_総合, v.損益通算.所得金額.計算処理_01);
            v12 = Sub(v12, p.その他.本年分差引繰越損失額_49);
            // v12 is forced to null only when 経常所得, sum and 本年分差引繰越損失額_49 are all null, so an
            // empty return shows a blank rather than whatever Sum and Sub produce from nulls.
            if (v.損益通算.所得金額.経常所得 == null && sum == null)
            {
                if (data.Page1.その他.本年分差引繰越損失額_49 == null)
                    v12 = null;
            }

            data.Page1.所得金額.AsV90().合計_公的年金等以外 = v12;

            // 公的年金等以外の合計所得金額
            var sb = data.申告書B_スライディングボード.所得金額の合計額;
            // This second total comes from the sliding board's AからG合計 through ZeroIfMinus, not
            // from v12, so the two first-page values rest on different sources.
            data.Page1.その他.AsV90().公的年金等以外の合計所得金額 = ZeroIfMinus(sb.AからG合計);
        }
    }

    /// <summary>
    /// Clears fourth-table input on both pages when that table is not chosen, resetting amounts,
    /// dates and strings to null and edit flags to false.
    /// </summary>
    public class 未使用帳票データクリア_第四表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // A selected fourth table is left as entered.
            if (kessanData.帳票選択.第四表)
            {
                return SumupResult.NoError;
            }

            var page1 = data.Shinkoku4Page1;
            var page2 = data.Shinkoku4Page2;

            page1.A_経常所得 = default(decimal?);
            page1.B_譲渡_短期_総合_C差引金額上段 = default(decimal?);
            page1.B_譲渡_短期_総合_C差引金額上段_編集チェック = default(bool);                        
            page1.B_譲渡_短期_総合_E損失額又は所得金額 = default(decimal?);
            page1.B_譲渡_短期_総合_E損失額又は所得金額_編集チェック = default(bool);                        
            page1.B_譲渡_長期_総合_C差引金額上段 = default(decimal?);
            page1.B_譲渡_長期_総合_C差引金額上段_編集チェック = default(bool);
            page1.B_譲渡_長期_総合_E損失額又は所得金額上段 = default(decimal?);            
            page1.B_一時_E損失額又は所得金額上段 = default(decimal?);
            page1.E_株式等の譲渡_未公開分_A収入金額 = default(decimal?);
            page1.E_株式等の譲渡_未公開分_A収入金額_編集チェック = default(bool);
            page1.E_株式等の譲渡_未公開分_E損失額又は所得金額 = default(decimal?);
            page1.E_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック = default(bool);
            page1.E_株式等の譲渡_上場分_A収入金額 = default(decimal?);
            page1.E_株式等の譲渡_上場分_A収入金額_編集チェック = default(bool);
            page1.E_株式等の譲渡_上場分_E損失額又は所得金額 = default(decimal?);
            page1.E_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック = default(bool);
            page1.F_先物取引_A収入金額 = default(decimal?);
            page1.F_先物取引_E損失額又は所得金額 = default(decimal?);
            page1.特例適用条文 = default(string);
            // The V9-only withholding fields are cleared only when the first page actually is a
            // 申告書BShinkoku4Page1_V9, so AsV9() is reached only for that type.
            if (data.Shinkoku4Page1 is 申告書BShinkoku4Page1_V9)
            {
                data.Shinkoku4Page1.AsV9().上場株式等_源泉徴収税額の合計額 = default(decimal?);
                data.Shinkoku4Page1.AsV9().上場株式等_源泉徴収税額の合計額_編集チェック = default(bool);
            }

            // Page-two resets cover the disaster-loss detail rows, the A, B and C carry-forward
            // blocks, and the current-year loss deductions and carry-forward amounts.
            page2.青色申告者の損失の金額 = default(decimal?);
            page2.居住用財産に係る通算後譲渡損失の金額 = default(decimal?);
            page2.変動所得の損失額 = default(decimal?);
            page2.被災事業用資産の損失額_山林以外_営業等_資産の種類など = default(string);
            page2.被災事業用資産の損失額_山林以外_営業等_損害の原因 = default(string);
            page2.被災事業用資産の損失額_山林以外_営業等_損害年月日 = default(DateTime?);
            page2.被災事業用資産の損失額_山林以外_営業等_A損害金額 = default(decimal?);
            page2.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額 = default(decimal?);
            page2.被災事業用資産の損失額_山林以外_営業等_C差引損失額 = default(decimal?);
            page2.被災事業用資産の損失額_山林以外_不動産_資産の種類など = default(string);
            page2.被災事業用資産の損失額_山林以外_不動産_損害の原因 = default(string);
            page2.被災事業用資産の損失額_山林以外_不動産_損害年月日 = default(DateTime?);
            page2.被災事業用資産の損失額_山林以外_不動産_A損害金額 = default(decimal?);
            page2.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額 = default(decimal?);
            page2.被災事業用資産の損失額_山林以外_不動産_C差引損失額 = default(decimal?);
            page2.被災事業用資産の損失額_山林_資産の種類など = default(string);
            page2.被災事業用資産の損失額_山林_損害の原因 = default(string);
            page2.被災事業用資産の損失額_山林_損害年月日 = default(DateTime?);
            page2.被災事業用資産の損失額_山林_A損害金額 = default(decimal?);
            page2.被災事業用資産の損失額_山林_B補てんされる金額 = default(decimal?);
            page2.被災事業用資産の損失額_山林_C差引損失額 = default(decimal?);
            page2.山林所得に係る被災事業用資産の損失額 = default(decimal?);
            page2.山林以外の所得に係る被災事業用資産の損失額 = default(decimal?);
            page2.A_3年前 = default(decimal?);
            page2.A_が青色の場合 = default(decimal?);
            page2.A_が白色の場合 = default(decimal?);
            page2.A_純損失_青色_山林以外_A前年分まで = default(decimal?);
            page2.A_純損失_青色_山林以外_B本年分 = default(decimal?);
            page2.A_純損失_青色_山林_A前年分まで = default(decimal?);
            page2.A_純損失_青色_山林_B本年分 = default(decimal?);
            page2.A_純損失_白色_変動所得の損失_A前年分まで = default(decimal?);
            page2.A_純損失_白色_変動所得の損失_B本年分 = default(decimal?);
            page2.A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = default(decimal?);
            page2.A_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = default(decimal?);
            page2.A_純損失_白色_被災事業用資産の損失_山林_A前年分まで = default(decimal?);
            page2.A_純損失_白色_被災事業用資産の損失_山林_B本年分 = default(decimal?);
            page2.A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = default(decimal?);
            page2.A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = default(decimal?);
            page2.A_雑損失_A前年分まで = default(decimal?);
            page2.A_雑損失_B本年分 = default(decimal?);
            page2.B_2年前 = default(decimal?);
            page2.B_青色の場合 = default(decimal?);
            page2.B_白色の場合 = default(decimal?);
            page2.B_純損失_青色_山林以外_A前年分まで = default(decimal?);
            page2.B_純損失_青色_山林以外_B本年分 = default(decimal?);
            page2.B_純損失_青色_山林以外_C翌年分以降 = default(decimal?);
            page2.B_純損失_青色_山林_A前年分まで = default(decimal?);
            page2.B_純損失_青色_山林_B本年分 = default(decimal?);
            page2.B_純損失_青色_山林_C翌年分以降 = default(decimal?);
            page2.B_純損失_白色_変動所得の損失_A前年分まで = default(decimal?);
            page2.B_純損失_白色_変動所得の損失_B本年分 = default(decimal?);
            page2.B_純損失_白色_変動所得の損失_C翌年分以降 = default(decimal?);
            page2.B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = default(decimal?);
            page2.B_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = default(decimal?);
            page2.B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = default(decimal?);
            page2.B_純損失_白色_被災事業用資産の損失_山林_A前年分まで = default(decimal?);
            page2.B_純損失_白色_被災事業用資産の損失_山林_B本年分 = default(decimal?);
            page2.B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = default(decimal?);
            page2.B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = default(decimal?);
            page2.B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = default(decimal?);
            page2.B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = default(decimal?);
            page2.B_雑損失_A前年分まで = default(decimal?);
            page2.B_雑損失_B本年分 = default(decimal?);
            page2.B_雑損失_C翌年分以降 = default(decimal?);
            page2.C_前年 = default(decimal?);
            page2.C_が青色の場合 = default(decimal?);
            page2.C_が白色の場合 = default(decimal?);
            page2.C_純損失_青色_山林以外_A前年分まで = default(decimal?);
            page2.C_純損失_青色_山林以外_B本年分 = default(decimal?);
            page2.C_純損失_青色_山林以外_C翌年分以降 = default(decimal?);
            page2.C_純損失_青色_山林_A前年分まで = default(decimal?);
            page2.C_純損失_青色_山林_B本年分 = default(decimal?);
            page2.C_純損失_青色_山林_C翌年分以降 = default(decimal?);
            page2.C_純損失_白色_変動所得の損失_A前年分まで = default(decimal?);
            page2.C_純損失_白色_変動所得の損失_B本年分 = default(decimal?);
            page2.C_純損失_白色_変動所得の損失_C翌年分以降 = default(decimal?);
            page2.C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = default(decimal?);
            page2.C_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = default(decimal?);
            page2.C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = default(decimal?);
            page2.C_純損失_白色_被災事業用資産の損失_山林_A前年分まで = default(decimal?);
            page2.C_純損失_白色_被災事業用資産の損失_山林_B本年分 = default(decimal?);
            page2.C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = default(decimal?);
            page2.C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = default(decimal?);
            page2.C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = default(decimal?);
            page2.C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = default(decimal?);
            page2.C_雑損失_A前年分まで = default(decimal?);
            page2.C_雑損失_B本年分 = default(decimal?);
            page2.C_雑損失_C翌年分以降 = default(decimal?);
            page2.本年分の株式等に係る譲渡所得等から差し引く損失額 = default(decimal?);
            page2.本年分の上場株式等に係る配当所得から差し引く損失額 = default(decimal?);
            page2.本年分の先物取引に係る所得から差し引く損失額 = default(decimal?);
            page2.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額 = default(decimal?);
            page2.翌年以降に繰り越される本年分の雑損失の金額 = default(decimal?);
            page2.翌年以降に繰り越される株式等に係る譲渡損失の金額 = default(decimal?);
            page2.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック = default(bool);
            page2.翌年以降に繰り越される先物取引に係る損失の金額 = default(decimal?);
            page2.AsV40().青色申告者の損失の金額_編集チェック = default(bool);
            page2.AsV40().本年分の株式等に係る譲渡所得等から差し引く損失額_編集チェック = default(bool);
            page2.AsV40().本年分の上場株式等に係る配当所得から差し引く損失額_編集チェック = default(bool);

            return SumupResult.NoError;
        }        
    }


    /// <summary>
    /// Copies the sliding board's total of carried losses deducted from this year's general and
    /// listed share transfer income onto the fourth table's second page.
    /// </summary>
    public class 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額の転記_第四表2_Model :
        ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var page = data.Shinkoku4Page2;
            // The sliding board is cast through object to the V4_0 sliding-board type. If the
            // stored sliding board is some other type, this throws InvalidCastException.
            var スライド4 = (申告書B_スライディングボード_V4_0)(object)data.申告書B_スライディングボード;

            var src = スライド4.本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額;

            // 合計 is assigned unconditionally, so a null total on the sliding board clears the page
            // value as well. Unlike the clearing steps, no 帳票選択 check gates this copy.
            page.本年分の株式等に係る譲渡所得等から差し引く損失額 = src.合計;

            return SumupResult.NoError;
        }
    }


    /// <summary>
    /// 本年分の上場株式等に係る譲渡損失の損益通算及び繰越控除用付表	（P.8）からの転記
    /// </summary>
    public class 上場株式等に係る譲渡損失の損益通算及び繰越控除用からの転記_第四表2_Model :
        ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Binds two second-page properties to values from the attached schedule's second page,
        /// each shown according to whether that schedule is selected; no page value is assigned
        /// directly here.
        /// </summary>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var page = data.Shinkoku4Page2;
            var ふ表 = data.FuhyoPage2.AsV20();
            var 添付p1 = data.JotoPage1.AsV20();

            // The target property is named by a string literal that the compiler does not check
            // against the page's members, so a renamed page property must be matched here.
            var v1 = new EditShowProperty<decimal?>(page, "本年分の上場株式等に係る配当所得から差し引く損失額");
            v1.ShowCheck = kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用;
            // Value holds a lambda, so ふ表 is read when EditShowProperty evaluates it rather than
            // at this line, and later changes to the schedule are seen then.
            v1.Value = ()=>ふ表.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額;

            // Same pattern as v1 with the same ShowCheck flag, so both properties follow one
            // schedule-selection switch.
            var v2 = new EditShowProperty<decimal?>(page, "翌年以降に繰り越される株式等に係る譲渡損失の金額");
            v2.ShowCheck = kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用;
            v2.Value = () => ふ表.翌年以後に繰り越される上場株式等に係る譲渡損失の金額;
           
            return SumupResult.NoError;
        }
    }
}
