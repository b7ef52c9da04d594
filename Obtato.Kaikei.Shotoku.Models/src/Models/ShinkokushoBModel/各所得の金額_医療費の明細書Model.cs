/*
 * Computes lines A to G of the medical-expense statement for both the self-medication scheme and
 * the ordinary deduction, and warns when the scheme not chosen would deduct more. SumUp runs
 * TrySumUp once per scheme. TrySumUp writes the scheme flag into the statement and calls the SumUp
 * steps in letter order, each reading fields set by the earlier steps. Because the flag lives on
 * the statement, SumUp runs the user's scheme last, so the flag and the stored totals both match
 * the user's choice. When the chosen scheme has no input, every total is reset to null.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 申告書Bの所得VMの集計を行う。
    /// </summary>
    public class 各所得の金額_医療費の明細書Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Resets the nine computed fields to null. It runs at the start so that no value from an
        /// earlier pass survives, and again when there is nothing to total.
        /// </summary>
        protected virtual void SumUpA_合計値をNULLにする(申告書BIryouhi_V7_0 医療費の明細書)
        {
            医療費の明細書.A_合計_支払った医療費 = null;
            医療費の明細書.A_支払った医療費 = null;
            医療費の明細書.B_合計_左のうち生命保険や社会保険で補てんされる金額 = null;
            医療費の明細書.B_保険金などで補てんされる金額 = null;
            医療費の明細書.C_差引金額 = null;
            医療費の明細書.D_所得金額の合計額 = null;
            医療費の明細書.E_005D = null;
            医療費の明細書.F_Eと10万円のいずれか少ないほうの金額 = null;
            医療費の明細書.G_医療費控除額 = null;
        }
        /// <summary>
        /// 各所得の金額を集めます
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Nothing is computed or reset when the statement is absent.
            if (data.Iryouhi == null) return SumupResult.NoError;

            申告書BIryouhi_V7_0 送る医療費の明細書 = data.Iryouhi.AsV70();

            SumUpA_合計値をNULLにする(送る医療費の明細書);           

            // The warning is reset before the comparison and set only when the other scheme gives
            // a strictly larger deduction; a tie leaves なし.
            送る医療費の明細書.Warning = 医療費控除に関する警告.なし;

            decimal 比較値1 = 0;
            decimal 比較値2 = 0;

            decimal? 総所得金額等;

            // D comes from the 総所得金額 field of page 1, converted with AsV20.
            総所得金額等 = 申告書BPage1DownCastExtension.AsV20(data.Page1).総所得金額;

            if (送る医療費の明細書.セルフメディケーション税制の適用を受ける)
            {
                // 比較検討
                比較値2 = this.TrySumUp(送る医療費の明細書, 総所得金額等, false);

                // The self-medication run comes second so the flag ends up true again and the
                // stored totals are the self-medication ones.
                比較値1 = this.TrySumUp(送る医療費の明細書, 総所得金額等, true);

                if (比較値2 > 比較値1)
                {
                    送る医療費の明細書.Warning = 医療費控除に関する警告.通常の医療費控除の方がお得;
                }

                // With no self-medication rows, the totals just computed are discarded.
                if (送る医療費の明細書.Enumセルフメディケーション税制の明細().Count() == 0)
                {
                    //明細がないので集計値をNULLに戻す。
                    this.SumUpA_合計値をNULLにする(送る医療費の明細書);
                    return SumupResult.NoError;
                }
            }
            else
            {
                //このケースは医療費控除
                比較値1 = this.TrySumUp(送る医療費の明細書, 総所得金額等, true);

                // The ordinary run comes second so the flag ends up false and the stored totals
                // are the ordinary ones.
                比較値2 = this.TrySumUp(送る医療費の明細書, 総所得金額等, false);

                if (比較値1 > 比較値2)
                {
                    送る医療費の明細書.Warning = 医療費控除に関する警告.セルフメディケーションの方がお得;
                }

                if (送る医療費の明細書.Enum医療費控除の明細().Count() == 0)
                {
                    // Totals are kept when rows exist, or when either notification amount is
                    // non-null, even if that amount is zero.
                    if (送る医療費の明細書.医療費通知_支払った額 == null && 送る医療費の明細書.医療費通知_補填される金額 == null)
                    {
                        // 明細も医療費通知の金額もないので、集計値をNULLに戻す。
                        this.SumUpA_合計値をNULLにする(送る医療費の明細書);
                        return SumupResult.NoError;
                    }
                }                
            }

            return SumupResult.NoError;
        }

        /// <summary>
        /// 指定した税制で集計し、医療費控除額を返す。
        /// </summary>
        private decimal TrySumUp(申告書BIryouhi_V7_0 医療費の明細書, decimal? 総所得金額等, bool セルフメディケーション税制の適用を受ける)
        {
            // Writing the flag here also changes which rows the later steps read.
            医療費の明細書.セルフメディケーション税制の適用を受ける = セルフメディケーション税制の適用を受ける;
            this.SumUpA_合計_支払った医療費(医療費の明細書);
            this.SumUpB_合計_左のうち生命保険や社会保険で補てんされる金額(医療費の明細書);
            this.SumUpA_支払った医療費(医療費の明細書);
            this.SumUpB_保険金などで補てんされる金額(医療費の明細書);
            this.SumUpC_差引金額(医療費の明細書);
            this.SumUpD_所得金額の合計額(医療費の明細書, 総所得金額等);
            this.SumUpE_005D(医療費の明細書);
            this.SumUpF_Eと10万円のいずれか少ないほうの金額(医療費の明細書);
            this.SumUpG_医療費控除額(医療費の明細書);
            // A null G counts as 0 in the comparison done by SumUp.
            return 医療費の明細書.G_医療費控除額.GetValueOrDefault(0);
        }

        /// <summary>
        /// 医療費の明細書　明細の支払った医療費の合計
        /// </summary>
        public virtual void SumUpA_合計_支払った医療費(申告書BIryouhi_V7_0 医療費の明細書)
        {
            // Starts from null and accumulates with Add over the rows of the scheme that the flag
            // currently selects.
            Amount myAmount = null;
            foreach (var item in 
                医療費の明細書.セルフメディケーション税制の適用を受ける ? 医療費の明細書.Enumセルフメディケーション税制の明細() : 医療費の明細書.Enum医療費控除の明細())
            {
                myAmount = Add(myAmount, item.支払った医療費);
            }
            医療費の明細書.A_合計_支払った医療費 = myAmount;
        }

        /// <summary>
        /// 医療費の明細書　明細の補てんされる金額の合計
        /// </summary>
        public virtual void SumUpB_合計_左のうち生命保険や社会保険で補てんされる金額(申告書BIryouhi_V7_0 医療費の明細書)
        {
            Amount myAmount = null;
            foreach (var item in
                医療費の明細書.セルフメディケーション税制の適用を受ける ? 医療費の明細書.Enumセルフメディケーション税制の明細() : 医療費の明細書.Enum医療費控除の明細())
            {
                myAmount = Add(myAmount, item.左のうち生命保険や社会保険などで補てんされる金額);
            }
            医療費の明細書.B_合計_左のうち生命保険や社会保険で補てんされる金額 = myAmount;
        }

        /// <summary>
        /// 医療費の明細書　以下Ａ
        /// </summary>
        public virtual void SumUpA_支払った医療費(申告書BIryouhi_V7_0 医療費の明細書)
        {
            // Under self-medication, A is the row total alone; the ordinary deduction adds the
            // notification's paid amount. SumUpB below applies the same rule to reimbursed
            // amounts.
            if (医療費の明細書.セルフメディケーション税制の適用を受ける)
            {
                医療費の明細書.A_支払った医療費 = 医療費の明細書.A_合計_支払った医療費;
            }
            else
            {
                医療費の明細書.A_支払った医療費 = Sum(医療費の明細書.A_合計_支払った医療費, 医療費の明細書.医療費通知_支払った額);
            }
        }

        /// <summary>
        /// 医療費の明細書　以下Ｂ
        /// </summary>
        public virtual void SumUpB_保険金などで補てんされる金額(申告書BIryouhi_V7_0 医療費の明細書)
        {
            if (医療費の明細書.セルフメディケーション税制の適用を受ける)
            {
                医療費の明細書.B_保険金などで補てんされる金額 = 医療費の明細書.B_合計_左のうち生命保険や社会保険で補てんされる金額;
            }
            else
            {
                医療費の明細書.B_保険金などで補てんされる金額 = Sum(医療費の明細書.B_合計_左のうち生命保険や社会保険で補てんされる金額, 医療費の明細書.医療費通知_補填される金額);
            }
        }

        /// <summary>
        /// 医療費の明細書　以下Ｃ
        /// </summary>
        public virtual void SumUpC_差引金額(申告書BIryouhi 医療費の明細書)
        {
            Amount result = null;
            result = Sub(医療費の明細書.A_支払った医療費, 医療費の明細書.B_保険金などで補てんされる金額);
            // When Sub yields no value, C stays null; a negative difference becomes 0. For
            // example, A 300,000 and B 50,000 give C 250,000.
            if (!result.HasValue)
            {
                医療費の明細書.C_差引金額 = null;
            }
            else
            {
                result.SetZeroIfMinus();
                医療費の明細書.C_差引金額 = result;
            }
        }

        /// <summary>
        /// 医療費の明細書　以下Ｄ
        /// </summary>
        public virtual void SumUpD_所得金額の合計額(申告書BIryouhi 医療費の明細書, decimal? 総所得金額等)
        {
            医療費の明細書.D_所得金額の合計額 = 総所得金額等;
        }

        /// <summary>
        /// 医療費の明細書　以下Ｅ_005D
        /// </summary>
        public virtual void SumUpE_005D(申告書BIryouhi 医療費の明細書)
        {
            Amount myAmount;
            // E is 5% of D, passed through RoundDown and never negative; a null D makes E null.
            // For example, D 1,500,000 gives E 75,000.
            if (医療費の明細書.D_所得金額の合計額 == null)
            {
                医療費の明細書.E_005D = null;
            }
            else
            {
                // （Ｄ×５％）
                myAmount = (Amount)(医療費の明細書.D_所得金額の合計額.Value * 0.05M);
                myAmount.SetZeroIfMinus();
                myAmount.RoundDown();
                医療費の明細書.E_005D = myAmount;
            }
        }

        /// <summary>
        /// 医療費の明細書　以下Ｆ
        /// </summary>
        public virtual void SumUpF_Eと10万円のいずれか少ないほうの金額(申告書BIryouhi 医療費の明細書)
        {
            Amount myAmount;
            // A null E makes F null; otherwise F starts from E with negatives set to zero.
            if (医療費の明細書.E_005D == null)
            {
                医療費の明細書.F_Eと10万円のいずれか少ないほうの金額 = null;
            }
            else
            {
                myAmount = 医療費の明細書.E_005D;
                myAmount.SetZeroIfMinus();
                myAmount.LimitUpper(100000);
                医療費の明細書.F_Eと10万円のいずれか少ないほうの金額 = myAmount;
            }
        }
        /// <summary>
        /// 医療費の明細書　以下Ｇ
        /// </summary>
        public virtual void SumUpG_医療費控除額(申告書BIryouhi_V7_0 医療費の明細書)
        {
            const int IRYOHI_SELF_CONTROL = 12000;
            Amount myAmount;
            var sa = (Amount) 医療費の明細書.C_差引金額;
            var eKensaku = (Amount) 医療費の明細書.F_Eと10万円のいずれか少ないほうの金額;
            // Under self-medication, G = C − 12,000, kept between 0 and 88,000, and F is not used.
            // For example, C 30,000 gives G 18,000.
            if (医療費の明細書.セルフメディケーション税制の適用を受ける)
            {
                if (!sa.HasValue)
                {
                    医療費の明細書.G_医療費控除額  = null;
                }
                else
                {
                    myAmount = sa - IRYOHI_SELF_CONTROL;
                    myAmount.SetZeroIfMinus();
                    myAmount = myAmount.LimitUpper(88000);
                    医療費の明細書.G_医療費控除額 = myAmount;
                }
            }
            else
            {
                // Under the ordinary deduction, G = C − F, kept between 0 and 2,000,000. For
                // example, C 250,000 and F 75,000 give G 175,000.
                myAmount = Sub(sa, eKensaku);
                if (!myAmount.HasValue)
                {
                    医療費の明細書.G_医療費控除額 = null;
                }
                else
                {
                    myAmount.SetZeroIfMinus();
                    myAmount = myAmount.LimitUpper(2000000);
                    医療費の明細書.G_医療費控除額 = myAmount;
                }
            }
        }

    }
}
