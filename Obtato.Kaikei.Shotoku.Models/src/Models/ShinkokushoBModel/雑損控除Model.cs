namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 雑損控除のModelクラス
    /// </summary>
    public class 雑損控除Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Returns true when any of 損害金額, 補てん額 or 災害関連支出額 is set. With all three null, every step
        /// stores null and so clears results left by an earlier run.
        /// </summary>
        private bool IsNeedCalc(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑損控除 dialog)
        {
            // 雑損控除適用のために必須項目のデータがすべてNullの場合は計算処理を行わない
            if ((dialog.雑損控除額.損害金額 != null ||
                dialog.雑損控除額.補てん額 != null ||
                dialog.雑損控除額.災害関連支出額 != null))
            {
                return true;
            }
            return false;
        }
        private void 差引損失額(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data)
        {
            var news4_V20 = data.申告書B_ダイアログ.雑損控除;

            //差引損失額 = 損害金額 - 補てん額
            decimal? 差引損失額 = null;

            if (IsNeedCalc(news4_V20))
            {
                Amount 損害金額 = (Amount)news4_V20.雑損控除額.損害金額;
                Amount 補てん額 = (Amount)news4_V20.雑損控除額.補てん額;

                Amount _Cal = 損害金額 - 補てん額;
                // Negative results are raised to 0, so compensation above the loss gives a net
                // loss of 0.
                _Cal.SetZeroIfMinus();

                差引損失額 = (decimal?)_Cal;
            }

            news4_V20.雑損控除額.差引損失額 = 差引損失額;

        }

        private void 所得金額合計(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data)
        {
            var news4_V20 = data.申告書B_ダイアログ.雑損控除;

            decimal? キャッシュ = null;

            if (IsNeedCalc(news4_V20))
            {
                キャッシュ = 申告書B_第一表_Model.Get総所得金額(data.Page1, false);
            }


            news4_V20.雑損控除額.所得金額合計 = キャッシュ;
        }

        private void 計算処理_Dx01(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data)
        {
            var news4_V20 = data.申告書B_ダイアログ.雑損控除;
            decimal? キャッシュ = null;

            if (IsNeedCalc(news4_V20))
            {
                Amount DとEの合計額 = (Amount)news4_V20.雑損控除額.所得金額合計;
                // E is a tenth of total income, rounded down and floored at 0; for example, D
                // 3000000 gives E 300000.
                Amount _calc = DとEの合計額 * (Amount)0.1m;
                _calc.RoundDown();
                _calc.SetZeroIfMinus();
                キャッシュ = (decimal?)_calc;
            }
            news4_V20.雑損控除額.計算処理_01 = キャッシュ;
        }

        private void 計算処理_C_E(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data)
        {
            var news4_V20 = data.申告書B_ダイアログ.雑損控除;
            decimal? キャッシュ = null;

            if (IsNeedCalc(news4_V20))
            {
                Amount Cの金額 = (Amount)news4_V20.雑損控除額.差引損失額;
                Amount Eの金額 = (Amount)news4_V20.雑損控除額.計算処理_01;
                Amount _calc = Cの金額 - Eの金額;
                _calc.SetZeroIfMinus();
                キャッシュ = (decimal?)_calc;
            }
            news4_V20.雑損控除額.計算処理_02 = キャッシュ;
        }

        private void 計算処理_G_50000(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data)
        {
            var news4_V20 = data.申告書B_ダイアログ.雑損控除;

            decimal? キャッシュ = null;

            if (IsNeedCalc(news4_V20))
            {
                Amount Gの金額 = (Amount)news4_V20.雑損控除額.災害関連支出額;
                Amount _50000 = (Amount)(decimal?)50000m;
                Amount _calc = Gの金額 - _50000;
                _calc.SetZeroIfMinus();
                キャッシュ = (decimal?)_calc;
            }
            news4_V20.雑損控除額.計算処理_03 = キャッシュ;
        }

        private void 雑損控除額(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data)
        {
            var news4_V20 = data.申告書B_ダイアログ.雑損控除;

            decimal? 雑損控除額 = null;

            if (IsNeedCalc(news4_V20))
            {
                Amount C_Eの数字 = (Amount)news4_V20.雑損控除額.計算処理_02;
                Amount Gの数字 = (Amount)news4_V20.雑損控除額.計算処理_03;

                // The deduction is the larger of C−E and G−50000. Example: loss 2000000,
                // compensation 500000 and income 3000000 give C−E 1200000; spending 80000 gives
                // 30000; the deduction is 1200000.
                Amount _calc = C_Eの数字 > Gの数字 ? C_Eの数字 : Gの数字;
                雑損控除額 = (decimal?)_calc;
            }

            news4_V20.雑損控除額.雑損控除額 = 雑損控除額;
        }

        private void 計算処理_D_E_V_2_0(Data.申告書B_V2_0 data)
        {
            var V20 = Data.申告書B_ダイアログ雑損控除雑損控除額DownCastExtension.AsV20(data.申告書B_ダイアログ.雑損控除.雑損控除額);
            decimal? DとEの差分 = null;
            // Unless the amount's edit check is set, the special deduction is taken from the 第四表
            // transfer value Tenki_C.
            if (V20.雑損控除額_編集チェック == false)
            {
                var 第四表への転記用計算 = data.Shinkoku4Page1.Tenki;
                V20.分離課税の譲渡所得の特別控除額 = 第四表への転記用計算.Tenki_C;
            }

            if (IsNeedCalc(data.申告書B_ダイアログ.雑損控除))
            {
                DとEの差分 = Sub(V20.所得金額合計, V20.分離課税の譲渡所得の特別控除額);
                // A null difference compares false here, so it stays null; only a negative value
                // becomes 0.
                if (DとEの差分 < 0)
                    DとEの差分 = 0;
            }
            V20.DとEの差分 = DとEの差分;
        }

        private void 計算処理_K_F_V_2_0(Data.申告書B_V2_0 data)
        {
            var V20 = Data.申告書B_ダイアログ雑損控除雑損控除額DownCastExtension.AsV20(data.申告書B_ダイアログ.雑損控除.雑損控除額);
            decimal? 繰越雑損失額 = null;
            if (IsNeedCalc(data.申告書B_ダイアログ.雑損控除))
            {
                // This reads DとEの差分, so 計算処理_D_E_V_2_0 must run first. Example: deduction 1200000
                // and difference 800000 leave 400000 to carry forward.
                繰越雑損失額 = Sub(V20.雑損控除額, V20.DとEの差分);
                if (繰越雑損失額 < 0)
                    繰越雑損失額 = 0;
            }
            V20.繰越雑損失額 = 繰越雑損失額;
            data.Shinkoku4Page2.翌年以降に繰り越される本年分の雑損失の金額 = V20.繰越雑損失額;
        }

        public override SumupResult SumUp(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Each step reads fields written by the ones before it, so moving a step would make it
            // read values left from an earlier run.
            差引損失額(data);
            所得金額合計(data);
            計算処理_Dx01(data);
            計算処理_C_E(data);
            計算処理_G_50000(data);
            雑損控除額(data);

            if (kessanData.帳票選択.第四表)
            {
                計算処理_D_E_V_2_0(data);
                計算処理_K_F_V_2_0(data);
            }

            if (data.Page1.差引金額.雑損控除_10_編集 == false)
            {
                data.Page1.差引金額.雑損控除_10 = data.申告書B_ダイアログ.雑損控除.雑損控除額.雑損控除額;
            }

            return SumupResult.NoError;
        }

    }
}
