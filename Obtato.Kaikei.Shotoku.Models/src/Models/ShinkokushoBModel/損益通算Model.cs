using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 損益通算Model : ShinkokushoBSumUpModelBase
    {
        #region フィールド
        private decimal? _amount_ke = null;
        private decimal? _amount_ko = null;
        private decimal? _amount_sa = null;
        private decimal? _amount_8 = null;
        private decimal? _amount_9 = null;
        #endregion

        #region 集計バリデーション
        private void Aグループ内の通算(申告書B_V2_0 data)
        {
            var page1 = data.Page1;

            #region 第一表
            decimal? top = page1.所得金額.事業_営業等_01;
            top = Add(top, page1.所得金額.事業_農業_02);
            top = Add(top, page1.所得金額.不動産_03);
            top = Add(top, page1.所得金額.利子_04);
            top = Add(top, page1.所得金額.配当_05);
            top = Add(top, page1.所得金額.給与_06);
            top = Add(top, page1.所得金額.雑_07);
            #endregion

            data.損益の通算の計算書.経常所得.経常所得 = top;
        }

        /// <summary>
        /// Acts only when value1 is a loss and value2 a gain, letting the gain absorb the loss. For
        /// example, -300 and 500 give 0 and 200, while -800 and 500 give -300 and 0.
        /// </summary>
        private void 譲渡と一時の通算(ref Amount value1, ref Amount value2)
        {
            if (!(value1.IsMinus && value2.IsPlus)) return;

            value2 = (value2 + value1);
            if (value2.IsPlus) value1 = 0;
            else
            {
                value1 = value2;
                value2 = 0;
            }
        }

        private void Bグループ内の通算(申告書B_V2_0 data)
        {
            var da_jyouto = data.申告書B_ダイアログ.譲渡所得;
            var da_itizi = data.申告書B_ダイアログ.一時所得;

            var top_jyouto_tan = da_jyouto.短期.所得金額_通算前;
            var top_jyouto_tyou = da_jyouto.長期.所得金額_通算前;
            var top_itizi = da_itizi.所得金額_通算前;

            // When all three inputs are null the conversion is skipped, so null inputs reach the
            // statement as null rather than as computed amounts.
            if (top_jyouto_tan != null || top_jyouto_tyou != null || top_itizi != null)
            {
                Amount amount_jyouto_tan = top_jyouto_tan;
                Amount amount_jyouto_tyou = top_jyouto_tyou;
                Amount amount_itizi = top_itizi;

                // The short-term loss is absorbed by the one-time gain first and the long-term
                // loss takes what remains; a transfer gain is never used here to cover a one-time
                // loss.
                譲渡と一時の通算(ref amount_jyouto_tan, ref amount_itizi);
                譲渡と一時の通算(ref amount_jyouto_tyou, ref amount_itizi);

                top_jyouto_tan = amount_jyouto_tan;
                top_jyouto_tyou = amount_jyouto_tyou;
                top_itizi = amount_itizi;
            }

            data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合 = top_jyouto_tan;
            data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合 = top_jyouto_tyou;
            data.損益の通算の計算書.譲渡等.譲渡等通算後.一時 = top_itizi;
        }

        /// <summary>
        /// Acts only when A is a loss and B a gain; B is absorbed into A. A=-100 and B=40 give
        /// A=-60 and B=0, while A=-100 and B=140 give A=0 and B=40.
        /// </summary>
        private void AB通算_Aminus_Bplus(ref Amount A, ref Amount B)
        {
            if (!(A.IsMinus && B.IsPlus)) return;

            A = (A + B);
            if (A.IsMinus) B = 0;
            else
            {
                B = A;
                A = 0;
            }
        }

        /// <summary>
        /// Mirror of AB通算_Aminus_Bplus for a gain in A and a loss in B: A=100 and B=-40 give A=60
        /// and B=0, while A=100 and B=-140 give A=0 and B=-40.
        /// </summary>
        private void AB通算_Apulus_Bminus(ref Amount A, ref Amount B)
        {
            if (!(A.IsPlus && B.IsMinus)) return;

            A = (A + B);
            if (A.IsPlus) B = 0;
            else
            {
                B = A;
                A = 0;
            }
        }

        /// <summary>
        /// Runs after both group steps, because it reads their results from the statement rather
        /// than from the dialog.
        /// </summary>
        private void AグループとBグループの通算(申告書B_V2_0 data)
        {
            var bun1_keijo = data.損益の通算の計算書.経常所得.経常所得;
            var bun1_tansyo = data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合;
            var bun1_tyousyo = data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合;
            var bun1_itizi = data.損益の通算の計算書.譲渡等.譲渡等通算後.一時;
            decimal? syosai_bessi2 = null;

            if (bun1_keijo != null ||
                bun1_tansyo != null ||
                bun1_tyousyo != null ||
                bun1_itizi != null)
            {
                Amount p1_keijo = bun1_keijo;
                Amount p1_tansyo = bun1_tansyo;
                Amount p1_tyousyo = bun1_tyousyo;
                Amount p1_itizi = bun1_itizi;

                // The combined sign of the three B-group amounts decides which direction, if any,
                // the offset runs; when both sides share a sign nothing changes.
                Amount p2 = (p1_tansyo + p1_tyousyo + p1_itizi);
                if (p1_keijo.IsMinus && p2.IsPlus)
                {
                    // An ordinary loss is absorbed by short-term gains first, then long-term, then
                    // one-time, so the order of these calls sets which line is reduced.
                    AB通算_Aminus_Bplus(ref p1_keijo, ref p1_tansyo);
                    AB通算_Aminus_Bplus(ref p1_keijo, ref p1_tyousyo);
                    AB通算_Aminus_Bplus(ref p1_keijo, ref p1_itizi);
                }
                else if (p1_keijo.IsPlus && p2.IsMinus)
                {
                    // An ordinary gain absorbs the B-group losses in the same short, long,
                    // one-time order.
                    AB通算_Apulus_Bminus(ref p1_keijo, ref p1_tansyo);
                    AB通算_Apulus_Bminus(ref p1_keijo, ref p1_tyousyo);
                    AB通算_Apulus_Bminus(ref p1_keijo, ref p1_itizi);
                }

                bun1_keijo = p1_keijo;
                bun1_tansyo = p1_tansyo;
                bun1_tyousyo = p1_tyousyo;
                bun1_itizi = p1_itizi;
                // The long-term and one-time amounts are halved and then RoundDown is applied, but
                // only when their sum is positive; a sum of 401 gives 200.5 before RoundDown, and
                // a negative sum passes through whole.
                Amount hendo = (p1_tyousyo + p1_itizi);
                if (0 < hendo)
                {
                    hendo = (hendo / 2);
                    hendo.RoundDown();
                }

                syosai_bessi2 = hendo;
                _amount_9 = (p1_keijo + p1_tansyo) + hendo;
            }

            // When all four inputs are null these writes store nulls and _amount_9 stays null.
            data.損益の通算の計算書.損益通算.第1次.経常所得 = bun1_keijo;
            data.損益の通算の計算書.損益通算.第1次.短期_総合 = bun1_tansyo;
            data.損益の通算の計算書.損益通算.第1次.長期_総合 = bun1_tyousyo;
            data.損益の通算の計算書.損益通算.第1次.一時 = bun1_itizi;
            data.損益の通算の計算書.損益通算.所得金額.経常所得 = bun1_keijo;
            data.損益の通算の計算書.損益通算.所得金額.短期_総合 = bun1_tansyo;
            data.損益の通算の計算書.損益通算.所得金額.計算処理_01 = syosai_bessi2;
            data.損益の通算の計算書.損益通算.所得金額.合計額 = _amount_9;
        }

        private void 転記準備(申告書B_V2_0 data)
        {
            decimal? tansyototiji = data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合;
            decimal? tyousyototiji = data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合;
            decimal? tyubu = Add(tansyototiji, tyousyototiji);

            if (((Amount)tyubu).IsMinus)
            {
                _amount_ke = tansyototiji;
                _amount_ko = tyousyototiji;
                _amount_8 = tyubu;
            }
            else
            {
                _amount_ke = data.損益の通算の計算書.損益通算.第1次.短期_総合;
                _amount_ko = data.損益の通算の計算書.損益通算.第1次.長期_総合;
                _amount_8 = Add(data.損益の通算の計算書.損益通算.第1次.短期_総合, data.損益の通算の計算書.損益通算.所得金額.計算処理_01);
            }

            _amount_sa = data.損益の通算の計算書.損益通算.第1次.一時;
        }

        /// <summary>
        /// Stores the chosen post-offset amounts back into the dialog.
        /// </summary>
        private void ダイアログへの転記(申告書B_V2_0 data)
        {
            var jyouto = data.申告書B_ダイアログ.譲渡所得;
            var itizi = data.申告書B_ダイアログ.一時所得;

            jyouto.短期.所得金額_通算後 = _amount_ke;
            jyouto.長期.所得金額_通算後 = _amount_ko;
            itizi.所得金額_通算後 = _amount_sa;
        }

        /// <summary>
        /// A pre-offset value is kept only when it differs from the post-offset one. It must run
        /// before 第一表の収入金額等への転記_通算後 can null the private fields, and SumUp turns the kept values
        /// into difference flags.
        /// </summary>
        private void 第一表の収入金額等への転記_通算前(申告書B_V2_0 data)
        {
            decimal? p1_keke = data.申告書B_ダイアログ.譲渡所得.短期.所得金額_通算前;
            decimal? p1_koko = data.申告書B_ダイアログ.譲渡所得.長期.所得金額_通算前;
            decimal? p1_sasa = data.申告書B_ダイアログ.一時所得.所得金額_通算前;

            if (p1_keke == _amount_ke) p1_keke = null;
            if (p1_koko == _amount_ko) p1_koko = null;
            if (p1_sasa == _amount_sa) p1_sasa = null;

            data.Page1.収入金額等.総合譲渡_短期_ケ_通算前 = p1_keke;
            data.Page1.収入金額等.総合譲渡_長期_コ_通算前 = p1_koko;
            data.Page1.収入金額等.一時_サ_通算前 = p1_sasa;
        }

        /// <summary>
        /// A post-offset amount is blanked when the dialog has neither revenue nor cost for that
        /// item, even if a value was computed.
        /// </summary>
        private void 第一表の収入金額等への転記_通算後(申告書B_V2_0 data)
        {
            var da_jyouto = data.申告書B_ダイアログ.譲渡所得;
            var da_itizi = data.申告書B_ダイアログ.一時所得;

            if (da_jyouto.短期.収入金額 == null && da_jyouto.短期.取得費等 == null) 
                _amount_ke = null;
            if (da_jyouto.長期.収入金額 == null && da_jyouto.長期.取得費等 == null) 
                _amount_ko = null;
            if (da_itizi.収入金額 == null && da_itizi.必要経費 == null) 
                _amount_sa = null;

            data.Page1.収入金額等.総合譲渡_短期_ケ = _amount_ke;
            data.Page1.収入金額等.総合譲渡_長期_コ = _amount_ko;
            data.Page1.収入金額等.一時_サ = _amount_sa;
        }

        private void 第一表の所得金額への転記(申告書B_V2_0 data)
        {
            decimal? tansyototiji = data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合;
            decimal? tyousyototiji = data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合;
            decimal? ittototiji = data.損益の通算の計算書.譲渡等.譲渡等通算後.一時;

            if (tansyototiji == null && tyousyototiji == null && ittototiji == null)
                _amount_8 = null;

            if (!data.Page1.所得金額.総合譲渡_一時_08_編集)
                data.Page1.所得金額.総合譲渡_一時_08 = _amount_8;

            _amount_9 = Sub(_amount_9, _amount_8);
            _amount_9 = Add(_amount_9, data.Page1.所得金額.総合譲渡_一時_08);

            data.Page1.所得金額.本年中の所得金額 = _amount_9;

            _amount_9 = Sub(_amount_9, data.Page1.その他.本年分差引繰越損失額_49);
            if (data.損益の通算の計算書.損益通算.所得金額.経常所得 == null &&
                data.Page1.所得金額.総合譲渡_一時_08 == null &&
                data.Page1.その他.本年分差引繰越損失額_49 == null)
                _amount_9 = null;

            if (!data.Page1.所得金額.合計_09_編集)
                data.Page1.所得金額.合計_09 = _amount_9;
        }

        /// <summary>
        /// Copies dialog amounts and computed results into the statement; the second and third
        /// passes are copies of the first, so this step must follow AグループとBグループの通算.
        /// </summary>
        private void 損益の通算の計算書への転記(申告書B_V2_0 data)
        {
            var da_jyouto = data.申告書B_ダイアログ.譲渡所得;
            var da_itizi = data.申告書B_ダイアログ.一時所得;

            data.損益の通算の計算書.譲渡等.差引金額.短期_総合 = da_jyouto.短期.差引金額_通算前;
            data.損益の通算の計算書.譲渡等.通算後.短期_総合 = da_jyouto.短期.差引金額_通算後;
            data.損益の通算の計算書.譲渡等.特別控除額.短期_総合 = da_jyouto.短期.特別控除額;

            data.損益の通算の計算書.譲渡等.差引金額.長期_総合 = da_jyouto.長期.差引金額_通算前;
            data.損益の通算の計算書.譲渡等.通算後.長期_総合 = da_jyouto.長期.差引金額_通算後;
            data.損益の通算の計算書.譲渡等.特別控除額.長期_総合 = da_jyouto.長期.特別控除額;

            data.損益の通算の計算書.譲渡等.通算後.一時 = da_itizi.差引金額;
            data.損益の通算の計算書.譲渡等.特別控除額.一時 = da_itizi.特別控除額;

            data.損益の通算の計算書.損益通算.通算前.経常所得 = data.損益の通算の計算書.経常所得.経常所得;
            data.損益の通算の計算書.損益通算.通算前.短期_総合 = data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合;
            data.損益の通算の計算書.損益通算.通算前.長期_総合 = data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合;
            data.損益の通算の計算書.損益通算.通算前.一時 = data.損益の通算の計算書.譲渡等.譲渡等通算後.一時;

            data.損益の通算の計算書.損益通算.第2次.経常所得 = data.損益の通算の計算書.損益通算.第1次.経常所得;
            data.損益の通算の計算書.損益通算.第2次.短期_総合 = data.損益の通算の計算書.損益通算.第1次.短期_総合;
            data.損益の通算の計算書.損益通算.第2次.長期_総合 = data.損益の通算の計算書.損益通算.第1次.長期_総合;
            data.損益の通算の計算書.損益通算.第2次.一時 = data.損益の通算の計算書.損益通算.第1次.一時;

            data.損益の通算の計算書.損益通算.第3次.経常所得 = data.損益の通算の計算書.損益通算.第1次.経常所得;
            data.損益の通算の計算書.損益通算.第3次.短期_総合 = data.損益の通算の計算書.損益通算.第1次.短期_総合;
            data.損益の通算の計算書.損益通算.第3次.長期_総合 = data.損益の通算の計算書.損益通算.第1次.長期_総合;
            data.損益の通算の計算書.損益通算.第3次.一時 = data.損益の通算の計算書.損益通算.第1次.一時;

            data.損益の通算の計算書.氏名.Value = data.Page1.氏名.Value;
        }
        #endregion

        #region 集計処理
        /// <summary>
        /// 集計処理を行います。
        /// </summary>
        /// <param name="data">本モデルのデータクラス</param>
        /// <param name="kessanData">その他モデルのデータクラス</param>
        /// <returns></returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Clears values from a previous call so none of them leak into this run.
            _amount_ke = null;
            _amount_ko = null;
            _amount_sa = null;
            _amount_8 = null;
            _amount_9 = null;

            #region 集計部分
            // These steps depend on each other's writes, so their order must be kept.
            Aグループ内の通算(data);
            Bグループ内の通算(data);
            AグループとBグループの通算(data);
            転記準備(data);
            ダイアログへの転記(data);
            第一表の収入金額等への転記_通算前(data);
            第一表の収入金額等への転記_通算後(data);
            第一表の所得金額への転記(data);
            損益の通算の計算書への転記(data);
            #endregion

            #region 転記後の集計操作
            // A flag is true exactly when a pre-offset value was kept, meaning the offset changed
            // that amount.
            data.Page1.収入金額等.総合譲渡_短期_ケ_通算前後の差額 = data.Page1.収入金額等.総合譲渡_短期_ケ_通算前 != null;
            data.Page1.収入金額等.総合譲渡_長期_コ_通算前後の差額 = data.Page1.収入金額等.総合譲渡_長期_コ_通算前 != null;
            data.Page1.収入金額等.一時_サ_通算前後の差額 = data.Page1.収入金額等.一時_サ_通算前 != null;
            #endregion

            return SumupResult.NoError;
        }
        #endregion

        public static void SetNeedSonekiTsusanReport(申告書B_V2_0 data)
        {
            data.損益の通算の計算書.損益通算の要不要 = false;

            Amount gokeigoukei = data.Page1.所得金額.合計_09;
            Amount zassonKojo = data.Page1.差引金額.雑損控除_10;
            if (0 <= gokeigoukei)
            {
                var tmpCheckList = new List<Amount>();
                var gokeiZassonMinus = gokeigoukei - zassonKojo;
                if (0 <= gokeiZassonMinus)
                {
                    tmpCheckList.Add(data.Page1.所得金額.事業_営業等_01);
                    tmpCheckList.Add(data.Page1.所得金額.事業_農業_02);
                    tmpCheckList.Add(data.Page1.所得金額.不動産_03);
                    tmpCheckList.Add(data.Page1.所得金額.利子_04);
                    tmpCheckList.Add(data.Page1.所得金額.配当_05);
                    tmpCheckList.Add(data.Page1.所得金額.給与_06);
                    tmpCheckList.Add(data.Page1.所得金額.雑_07);

                    tmpCheckList.Add(data.申告書B_ダイアログ.譲渡所得.短期.所得金額_通算前);
                    tmpCheckList.Add(data.申告書B_ダイアログ.譲渡所得.長期.所得金額_通算前);
                    tmpCheckList.Add(data.申告書B_ダイアログ.一時所得.所得金額_通算前);

                    ////プラス・マイナスのチェック
                    int plusCount = 0;
                    int minusCount = 0;
                    foreach (Amount value in tmpCheckList)
                    {
                        if (value.IsPlus) { plusCount++; }
                        if (value.IsMinus) { minusCount++; }
                    }



                    //プラスとマイナスが両方ある場合は、損益の通算の計算書は必要
                    if (0 < plusCount && 0 < minusCount)
                    {
                        data.損益の通算の計算書.損益通算の要不要 = true;
                    }
                }
            }
        }
    }


}
