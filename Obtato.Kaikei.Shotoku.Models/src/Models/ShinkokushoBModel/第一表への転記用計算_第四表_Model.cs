/*
 * Fills the Tenki block of Shinkoku4Page1 in five steps that SumUp runs in a fixed order, each
 * step reading what earlier steps wrote into that object. The steps gather inputs and loss
 * deductions, then compute a net amount per category. V1, the total of the nets minus D, is handed
 * out across the categories by the nested SashihikiCommon. The part of each category left
 * unallocated is rounded down to the 1000-yen unit, and rates turn those amounts into tax,
 * totalled in X7.
 */
using Obtato.Kaikei.Shotoku.Data;
using DataModel = Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 第四表による所得税額の計算の第一表等への転記用計算
    /// </summary>
    public class 第一表への転記用計算_第四表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// The order matters: Wの計算 subtracts V shares that only Vの計算 sets, and Xの計算 multiplies the
        /// W amounts.
        /// </summary>
        public override SumupResult SumUp(DataModel.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {

            this.金額取得(data);

            this.計算(data);

            this.Vの計算(data);

            this.Wの計算(data);

            this.Xの計算(data);
            return SumupResult.NoError;
        }

        /// <summary>
        /// 金額を取ってくるメソッド
        /// </summary>

        private void 金額取得(DataModel.申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            var c = page1.Tenki; //１

            var p1 = data.Page1; //データベースから出力時に使用される
            var p2 = data.Shinkoku4Page2;

            c.Tenki_A = p1.差引金額.合計_25;
            c.Tenki_B = p2.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額;
            c.Tenki_G = ZeroIfMinus(page1.E_株式等の譲渡_未公開分_E損失額又は所得金額);
            c.Tenki_H = ZeroIfMinus(page1.E_株式等の譲渡_上場分_E損失額又は所得金額);
            c.Tenki_I = page1.E_上場株式等の配当_E損失額又は取得金額;
            c.Tenki_J = page1.F_先物取引_E損失額又は所得金額;

            var lac = LossAmountCalculator.Instance;

            c.Tenki_M2 = lac.Get本年分で所得から差し引く損失額(ShotokuId.一般株式譲渡);
            c.Tenki_M3 = lac.Get本年分で所得から差し引く損失額(ShotokuId.上場株式譲渡);
            c.Tenki_M1 = Sum(c.Tenki_M2, c.Tenki_M3);

            c.Tenki_N  = lac.Get本年分で所得から差し引く損失額(ShotokuId.上場株式配当);
            c.Tenki_O  = lac.Get本年分で所得から差し引く損失額(ShotokuId.先物取引);
        }

        /// <summary>
        /// Derives D and the nets P to U from the loaded amounts plus C, E*, F*, K* and L*, which
        /// this class reads from Tenki but does not assign. D = max(0, B - C - A): with B
        /// 5,000,000, C 1,000,000 and A 3,000,000 it is 1,000,000, while A 4,500,000 gives 0.
        /// </summary>
        private void 計算(DataModel.申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            var c = page1.Tenki; //１

            

            c.Tenki_D = ZeroIfMinus(Sub(Sub(c.Tenki_B, c.Tenki_C), c.Tenki_A));

            

            //一般分を引く
            c.Tenki_P = Sub(Sub(c.Tenki_E, c.Tenki_K2), c.Tenki_L2);
            c.Tenki_Pa = Sub(Sub(c.Tenki_Ea, c.Tenki_K2a), c.Tenki_L2a);
            c.Tenki_Pb = Sub(Sub(c.Tenki_Eb, c.Tenki_K2b), c.Tenki_L2b);

            //軽課を引く
            c.Tenki_Qa = Sub(Sub(c.Tenki_Fa, c.Tenki_K3a), c.Tenki_L3a);
            c.Tenki_Qb = Sub(Sub(c.Tenki_Fb, c.Tenki_K3b), c.Tenki_L3b);
            c.Tenki_Qc = Sub(Sub(c.Tenki_Fc, c.Tenki_K3c), c.Tenki_L3c);

            c.Tenki_Q = Sum(c.Tenki_Qa, c.Tenki_Qb, c.Tenki_Qc);


            c.Tenki_R = Sub(c.Tenki_G, c.Tenki_M2); //8以上でなければマイナスが返る
            c.Tenki_S = Sub(c.Tenki_H, c.Tenki_M3);
            c.Tenki_T = Sub(c.Tenki_I, c.Tenki_N);
            c.Tenki_U = Sub(c.Tenki_J, c.Tenki_O);
        }

        /// <summary>
        /// V1 is the sum of P to U minus D, floored at zero. It is shared out in a fixed sequence:
        /// Pa, Pb, Qa, R, S, T, U, then Qb and Qc in the order chosen by Is軽課to特定. Each share is
        /// capped by its category amount. With V1 500, Pa 300 and Pb 400, V2a is 300, V2b is 200,
        /// and every later share is 0.
        /// </summary>
        private void Vの計算(DataModel.申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            var c = page1.Tenki; //１



            //1001工程後半
            //P~Uの金額のうち、Dに充当するべき分がまず特定に充当し、そして残額が軽課に充当するという動き



            c.Tenki_V1 = ZeroIfMinus(Sub(Sum(c.Tenki_P, c.Tenki_Q, c.Tenki_R, c.Tenki_S, c.Tenki_T, c.Tenki_U), c.Tenki_D));


            var S = new SashihikiCommon(c.Tenki_V1);



            // Each Calculate call must receive the previous call's result as prev, so the
            // remainder drops by exactly what was just allocated; the first call passes 0.
            c.Tenki_V2a = S.Calculate(0m, c.Tenki_Pa); //ここは1001後半で修正してる...

            c.Tenki_V2b = S.Calculate(c.Tenki_V2a, c.Tenki_Pb); //ここは1001後半で修正してる...

            c.Tenki_V2 = Sum(c.Tenki_V2a, c.Tenki_V2b); //ここは1001後半で修正してる...



            c.Tenki_V3a = S.Calculate(c.Tenki_V2b, c.Tenki_Qa);



            c.Tenki_V4 = S.Calculate(c.Tenki_V3a, c.Tenki_R);



            c.Tenki_V5 = S.Calculate(c.Tenki_V4, c.Tenki_S);



            c.Tenki_V6 = S.Calculate(c.Tenki_V5, c.Tenki_T);



            c.Tenki_V7 = S.Calculate(c.Tenki_V6, c.Tenki_U);



            //V7以降はケース分け
            if (計算ツール_Model.Is軽課to特定(c.Tenki_Qc, c.Tenki_Qb))
            {
                //特定が優先
                c.Tenki_V3c = S.Calculate(c.Tenki_V7, c.Tenki_Qc);
                c.Tenki_V3b = S.Calculate(c.Tenki_V3c, c.Tenki_Qb);
            }
            else
            {
                c.Tenki_V3b = S.Calculate(c.Tenki_V7, c.Tenki_Qb);
                c.Tenki_V3c = S.Calculate(c.Tenki_V3b, c.Tenki_Qc);
            }

            c.Tenki_V3 = Sum(c.Tenki_V3a, c.Tenki_V3b, c.Tenki_V3c);
        }

        /// <summary>
        /// Each W is what a category keeps after its V share, rounded down with the 1000-yen unit
        /// constant. For example, Pa 1,234,567 minus V2a 200,000 leaves 1,034,567 before rounding.
        /// </summary>
        private void Wの計算(DataModel.申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            var c = page1.Tenki; //１


            c.Tenki_W1a = RoundDown(Sub(c.Tenki_Pa, c.Tenki_V2a), Constants.最小単位1000円);
            c.Tenki_W1b = RoundDown(Sub(c.Tenki_Pb, c.Tenki_V2b), Constants.最小単位1000円);

            c.Tenki_W1 = Sum(c.Tenki_W1a, c.Tenki_W1b);


            c.Tenki_W2a = RoundDown(Sub(c.Tenki_Qa, c.Tenki_V3a), Constants.最小単位1000円);
            c.Tenki_W2b = RoundDown(Sub(c.Tenki_Qb, c.Tenki_V3b), Constants.最小単位1000円);
            c.Tenki_W2c = RoundDown(Sub(c.Tenki_Qc, c.Tenki_V3c), Constants.最小単位1000円);

            c.Tenki_W2 = Sum(c.Tenki_W2a, c.Tenki_W2b, c.Tenki_W2c);


            c.Tenki_W3 = RoundDown(Sub(c.Tenki_R, c.Tenki_V4), Constants.最小単位1000円);


            c.Tenki_W4 = RoundDown(Sub(c.Tenki_S, c.Tenki_V5), Constants.最小単位1000円);


            c.Tenki_W5 = RoundDown(Sub(c.Tenki_T, c.Tenki_V6), Constants.最小単位1000円);


            c.Tenki_W6 = RoundDown(Sub(c.Tenki_U, c.Tenki_V7), Constants.最小単位1000円);
        }

        /// <summary>
        /// W1a is taxed at 30%, and W1b, W2a and W3 to W6 at 15%. W2b and W2c are priced by the
        /// 計算ツール_Model helpers, and all results are summed into X7. For example, W1a 1,034,000
        /// gives X1a 310,200.
        /// </summary>
        private void Xの計算(DataModel.申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            var c = page1.Tenki;



            //1000円未満は計算しなくても切り捨てられるので計算しなくていい)
            c.Tenki_X1a = RoundDown(c.Tenki_W1a * 0.3m, 1); //四捨五入しない
            c.Tenki_X1b = RoundDown(c.Tenki_W1b * 0.15m, 1); //四捨五入しない
            c.Tenki_X1 = Sum(c.Tenki_X1a, c.Tenki_X1b);

            c.Tenki_X2a = RoundDown(c.Tenki_W2a * 0.15m, 1); //四捨五入しない
            c.Tenki_X2b = RoundDown(計算ツール_Model.Get税額特定(c.Tenki_W2b), 1);
            c.Tenki_X2c = RoundDown(計算ツール_Model.Get税額軽課(c.Tenki_W2c), 1);
            c.Tenki_X2 = Sum(c.Tenki_X2a, c.Tenki_X2b, c.Tenki_X2c);


            c.Tenki_X3 = RoundDown(c.Tenki_W3 * 0.15m, 1); //四捨五入しない

            c.Tenki_X4 = RoundDown(c.Tenki_W4 * 0.15m, 1); //四捨五入しない

            c.Tenki_X5 = RoundDown(c.Tenki_W5 * 0.15m, 1); //四捨五入しない

            c.Tenki_X6 = RoundDown(c.Tenki_W6 * 0.15m, 1); //四捨五入しない

            c.Tenki_X7 = Sum(c.Tenki_X1, c.Tenki_X2, c.Tenki_X3, c.Tenki_X4, c.Tenki_X5, c.Tenki_X6);

            
        }

        //1001工程後半
        //P~Uの金額のうち、Dに充当するべき分がまず特定に充当し、そして残額が軽課に充当するという動き 
        //V差し引きの共通処理部分
        private class SashihikiCommon
        {
            /// <summary>
            /// Running remainder that starts at V1 and is reduced by each prev passed to Calculate;
            /// Vの計算 creates a fresh instance on every call.
            /// </summary>
            private decimal? 残 { get; set; }

            public SashihikiCommon(decimal? zan)
            {
                this.残 = zan;
            }

            /// <summary>
            /// Subtracts prev from the remainder, then returns target when the remainder is greater
            /// and the remainder otherwise, comparing both as Amount. A remainder of 200 with
            /// target 400 returns 200.
            /// </summary>
            public decimal? Calculate(decimal? prev, decimal? target)
            {
                this.残 = Sub(this.残, prev);

                if ((Amount)this.残 > (Amount)target)
                {
                    return target;
                }
                else
                {
                    return this.残;
                }
            }
        }
    }
}
