/*
 * Carries last year's loss figures and detail rows into this year's return forms. For page 2 of
 * the fourth table, each loss row moves up one year: last year's carry-forward column of rows B
 * and C becomes this year's rows A and B. Row C is then refilled from last year's computed losses,
 * taken from page 1 totals for a blue return and from page 2 fields otherwise. Small static
 * helpers turn nullable amounts into positive values, the stock-loss appendix shifts its detail
 * slots the same way, and the two _H24 methods copy breakdown rows with their money amounts reset
 * to 0.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    public partial class KurikoshiManager : IKurikoshiManager
    {
        /// <summary>第四表第2面データの繰越</summary>
        public void 第四表第2面データの繰越(Data.申告書BShinkoku4Page2 data, Data.申告書BShinkoku4Page1 oldDataP1, Data.申告書BShinkoku4Page2 oldDataP2)
        {
            //本年で損失の金額を計算しきれない場合の雑損控除の繰越
            data.A_雑損失_A前年分まで = oldDataP2.B_雑損失_C翌年分以降;

            //以下を引数で受け渡してもよいが…
            data.A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = oldDataP2.B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降;
            data.A_純損失_青色_山林_A前年分まで = oldDataP2.B_純損失_青色_山林_C翌年分以降;
            data.A_純損失_青色_山林以外_A前年分まで = oldDataP2.B_純損失_青色_山林以外_C翌年分以降;
            data.A_純損失_白色_被災事業用資産の損失_山林_A前年分まで = oldDataP2.B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降;
            data.A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = oldDataP2.B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降;
            data.A_純損失_白色_変動所得の損失_A前年分まで = oldDataP2.B_純損失_白色_変動所得の損失_C翌年分以降;

            //前年から繰り越された損失の金額（A )計
            data.B_雑損失_A前年分まで = oldDataP2.C_雑損失_C翌年分以降;
            // Row B of this year takes row C's carry-forward column from last year, so the
            // three-row table moves up one year before row C is refilled below.
            data.B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = oldDataP2.C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降;
            data.B_純損失_青色_山林_A前年分まで = oldDataP2.C_純損失_青色_山林_C翌年分以降;
            data.B_純損失_青色_山林以外_A前年分まで = oldDataP2.C_純損失_青色_山林以外_C翌年分以降;
            data.B_純損失_白色_被災事業用資産の損失_山林_A前年分まで = oldDataP2.C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降;
            data.B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = oldDataP2.C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降;
            data.B_純損失_白色_変動所得の損失_A前年分まで = oldDataP2.C_純損失_白色_変動所得の損失_C翌年分以降;

            //本年繰り越された損失の金額（B )
            雑損失_居住用財産通算後譲渡損失転記(data, oldDataP2);
            // IsAoiro is true only when ShinkokuKind equals 青申, so a null or any other kind takes
            // the white-return branch; only the row C fields of the chosen branch are written and
            // the others keep their current values in data.
            if (IsAoiro())
            {
                //青色第1面
                青色純損失転記(data, oldDataP1);
            }
            else
            {
                //NOTE:第四表第１面が無いので、プロパティBINDしてある２の金額情報を使うしかない。
                白色純損失転記(data, oldDataP2);
            }
        }

        ///<summary>本年で損失の金額を計算しきれない雑損控除と居住用財産に係る譲渡損失の繰越</summary>
        private static void 雑損失_居住用財産通算後譲渡損失転記(Data.申告書BShinkoku4Page2 data, Data.申告書BShinkoku4Page2 oldDataP2)
        {
            //本年で損失の金額を計算しきれない雑損控除の繰越
            data.C_雑損失_A前年分まで
                = oldDataP2.翌年以降に繰り越される本年分の雑損失の金額;

            //前年から繰り越された損失の金額（A )計
            data.C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで
                = NullableAbs(oldDataP2.居住用財産に係る通算後譲渡損失の金額);
        }

        ///<summary>第四表第２面 青色申告の場合  B本年分の各種損益通算でまとめて計算できなかった損失額</summary>
        private static void 青色純損失転記(Data.申告書BShinkoku4Page2 data, Data.申告書BShinkoku4Page1 oldDataP1)
        {
            //ja:（本年分の損失の金額のうち損益通算しきれなかった金額）
            //１　山林所得（第四表太枠(い)(損失)の金額の絶対値）　
            //２　山林所得以外の所得（（太枠(は)の額）-（太枠(い)の額））の絶対値
            data.C_純損失_青色_山林_A前年分まで
                = GetAbsIfLessThanZero(oldDataP1.タC_山林_E損失額又は所得金額);
            // Per the existing note, the non-forest loss is total minus forest: total -500000 and
            // forest -200000 give t = -300000, stored as 300000; a zero or positive t yields null.
            var t = Sub(oldDataP1.損失額又は所得金額の合計額, oldDataP1.タC_山林_E損失額又は所得金額);
            data.C_純損失_青色_山林以外_A前年分まで
                = GetAbsIfLessThanZero(t);
        }

        ///<summary>第四表第２面 白色申告の場合B本年分の各種損益通算でまとめて計算できなかった損失額</summary>
        private static void 白色純損失転記(Data.申告書BShinkoku4Page2 data, Data.申告書BShinkoku4Page2 oldDataP2)
        {
            {
                //ja:（本年分の損失の金額のうち損益通算しきれなかった金額）
                data.C_純損失_白色_被災事業用資産の損失_山林_A前年分まで
                    = GetAbsIfLessThanZero(oldDataP2.山林所得に係る被災事業用資産の損失額);
                // These two use NullableAbs rather than GetAbsIfLessThanZero, so a positive stored
                // value is kept as its magnitude instead of becoming null; only null stays null.
                data.C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで
                    = NullableAbs(oldDataP2.山林以外の所得に係る被災事業用資産の損失額);
                data.C_純損失_白色_変動所得の損失_A前年分まで
                    = NullableAbs(oldDataP2.変動所得の損失額);
            }
        }

        /// <summary>
        /// Null passes through unchanged; otherwise the sign is dropped, so -1200 and 1200 both
        /// give 1200.
        /// </summary>
        private static decimal? NullableAbs(decimal? a)
        {
            return a == null ? a : Math.Abs(a.Value);
        }

        private bool IsAoiro()
        {
            return ShinkokuKind == Data.申告書B申告区分.青申;
        }

        /// <summary>
        /// Only a negative amount produces a result: -300 gives 300, while 0, any positive value or
        /// null gives null.
        /// </summary>
        private static decimal? GetAbsIfLessThanZero(decimal? a)
        {
            return IsLessThanZero(a) ? (decimal?)Math.Abs(a.Value) : null;
        }

        private static bool IsLessThanZero(decimal? a)
        {
            // A lifted comparison with null yields false, so null counts as not negative.
            return a < 0;
        }

        /// <summary>
        /// Both operands pass through the Amount type's implicit conversions, and the subtraction
        /// is Amount's own operator, with its result converted back to decimal?.
        /// </summary>
        private static decimal? Sub(decimal? a, decimal? b)
        {
            Amount aAmount = a;
            Amount bAmount = b;
            return aAmount - bAmount;
        }

        /// <summary>株式損失付表第2面データの繰越</summary>
        public void 株式損失付表第2面データの繰越(Data.申告書BFuhyoPage2_V2_0 data, Data.申告書BFuhyoPage1 oldDataP1, Data.申告書BFuhyoPage2 oldDataP2)
        {
			data.CreateMeisai();
			// Slot i takes old slot i+1's uncarried loss, so each year's amount moves one slot
			// older and old slot 0 drops out; with 3 slots, new[0] = old[1] and new[1] = old[2].
			for (var i = 0; i < data.明細_V2_0_totalDigits - 1; i++)
            {
                data.明細_V2_0[i].前年から繰り越された上場株式等に係る譲渡損失の金額 = oldDataP2.明細[i + 1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額;
            }
            // The newest slot takes this year's loss after offsets from last year's appendix page
            // 1.
            data.明細_V2_0[data.明細_V2_0_totalDigits - 1].前年から繰り越された上場株式等に係る譲渡損失の金額 = oldDataP1.本年分の損益通算後の上場株式等に係る譲渡損失の金額;
        }

        #region BeforeDelete

        ///<summary>所得の内訳書の明細を、収入金額を0にして繰り越す。</summary>
        public void 所得の内訳書繰越_H24(Data.申告書BShotoku data, Data.申告書BShotoku oldData)
        {
            // Clearing first means a repeated call rebuilds the list rather than appending
            // duplicates.
            data.明細.Clear();

            data.所得の内訳書に必要な項目を入力する = oldData.所得の内訳書に必要な項目を入力する;

            foreach (var item in oldData.明細)
            {
                // Descriptive fields are copied and income is set to 0; address and name are
                // wrapped in new instances carrying the same Value, so the new row does not share
                // those objects with the old one.
                var explain = new Data.申告書BShotoku明細()
                {
                    //所得の種類
                    所得の種類 = item.所得の種類,
                    //種目
                    種目 = item.種目,
                    //所得の基因となる資産の数量
                    所得の基因となる資産の数量 = item.所得の基因となる資産の数量,
                    //金額
                    収入金額 = 0,
                    //支払人の住所
                    住所 = new Data.住所1行Type() { Value = item.住所.Value },
                    //氏名又は名称
                    氏名 = new B表氏名Type() { Value = item.氏名.Value },
                    //電話番号市外局番
                    電話番号_市外局番 = item.電話番号_市外局番,
                    //電話番号市内局番
                    電話番号_市内局番 = item.電話番号_市内局番,
                    //電話番号加入者番号
                    電話番号_加入者番号 = item.電話番号_加入者番号,
                    //電話番号
                    電話番号 = item.電話番号,
                    //申告分離課税の該当
                    申告分離課税に該当する_Check = item.申告分離課税に該当する_Check
                };
                data.明細.Add(explain);
            }
        }

        ///<summary>医療費の明細を、支払った医療費を0にして繰り越す。</summary>
        public void 医療費の明細繰越_H24(Data.申告書BIryouhi data, Data.申告書BIryouhi oldData)
        {
            data.明細.Clear();

            foreach (var item in oldData.明細)
            {
                // Same pattern as the income breakdown: the paid amount is reset to 0, and the
                // patient and relationship get new wrapper instances holding the old Value.
                var explain = new Data.申告書BIryouhi明細()
                {
                     //医療をうけた人
                    医療を受けた人 = new B表氏名Type() { Value = item.医療を受けた人.Value },
                    //支払った医療費
                    支払った医療費 = 0,
                    //治療の内容等
                    治療内容 = item.治療内容,
                    //住所
                    住所 = item.住所,
                    //続柄
                    続柄 = new 続柄Type() { Value = item.続柄.Value },
                    //名称
                    名称 = item.名称
                };
                data.明細.Add(explain);
            }
        }

        #endregion BeforeDelete
    }
}
