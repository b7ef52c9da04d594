/*
 * Fills the third land-and-building page of every TochiTate entry with dummy data. String fields
 * get DummyMaxFullString with a fixed length for each kind of field: 40 for 住所 and 20 for 氏名.
 * Amounts get DummyMaxDecimal, flags get DummyBoolean, and every date gets one shared fixed
 * timestamp. Repeating rows are filled up to their *_totalDigits count rather than the
 * collection's own size, so each collection must already hold at least that many items. The
 * enum-typed codes in the calculation rows come from System.Random instances seeded from the tick
 * count.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using CommonApp.WPF.Control;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 譲渡所得内訳書(土地 建物)(3面)のダミーデータ生成
    /// </summary>
    [Serializable]
    public class 譲渡所得内訳書_土地_建物_3面_DummyDBImage :DummyDataGenerator
    {
        /// <summary>
        /// ダミーデータ申告書Ｂ
        /// </summary>
        /// <param name="data">申告書Ｂ</param>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // One fixed timestamp is reused for every date field, so all dates on the page come
            // out identical.
            DateTime baseValue = new DateTime(2018, 12, 31, 23, 59, 59);

            #region page:申告書Fデータ3
            // Each entry is filled on its own; an empty TochiTate leaves the data unchanged.
            foreach (申告所BTochiTate p in data.TochiTate)
            {
                申告書BTochiTatePage3 page3 = p.TochiTatePage3;
                page3.土地固定.住所.Value = this.DummyMaxFullString(40);
                page3.土地固定.氏名.Value = this.DummyMaxFullString(20);
                page3.土地固定.年月日 = baseValue;
                page3.土地固定.購入建築代金又は譲渡価額の5パーセント = this.DummyMaxDecimal(9);
                // The loop is bounded by 土地明細_totalDigits, not by the collection size, so it
                // relies on 土地明細 already holding at least that many rows.
                for (int i = 0; i < page3.土地明細_totalDigits; i++)
                {
                    page3.土地明細[i].価格の内訳 = this.DummyMaxFullString(20);
                    page3.土地明細[i].住所.Value = this.DummyMaxFullString(40);
                    page3.土地明細[i].氏名.Value = this.DummyMaxFullString(20);
                    page3.土地明細[i].年月日 = baseValue;
                    page3.土地明細[i].購入建築代金又は譲渡価額の5パーセント = this.DummyMaxDecimal(9);
                }

                page3.建物固定.住所.Value = this.DummyMaxFullString(40);
                page3.建物固定.氏名.Value = this.DummyMaxFullString(20);
                page3.建物固定.年月日 = baseValue;
                page3.建物固定.購入建築代金又は譲渡価額の5パーセント = this.DummyMaxDecimal(9);
                for (int i = 0; i < page3.建物明細_totalDigits; i++)
                {
                    page3.建物明細[i].価格の内訳 = this.DummyMaxFullString(20);
                    page3.建物明細[i].住所.Value = this.DummyMaxFullString(40);
                    page3.建物明細[i].氏名.Value = this.DummyMaxFullString(20);
                    page3.建物明細[i].年月日 = baseValue;
                    page3.建物明細[i].購入建築代金又は譲渡価額の5パーセント = this.DummyMaxDecimal(9);
                }

                // The subtotals get independent dummy values here, not the sums that the 3面 SumUp
                // derives from the rows above.
                page3.イ小計 = this.DummyMaxDecimal(9);
                page3.木造 = this.DummyBoolean();
                page3.木骨モルタル = this.DummyBoolean();
                page3.鉄骨鉄筋 = this.DummyBoolean();
                page3.金属造 = this.DummyBoolean();
                page3.その他 = this.DummyBoolean();
                page3.ロ小計 = this.DummyMaxDecimal(9);
                page3.償却費相当額の計算_建物の購入建築価額_標準 = this.DummyBoolean();
                page3.償却費相当額の計算_建物の購入建築価額 = this.DummyMaxDecimal(9);
                page3.償却費相当額の計算_償却率 = this.DummyMaxDecimal(1, 3);
                page3.償却費相当額の計算_経過年数 = this.DummyMaxDecimal(2);
                page3.償却費相当額の計算_ハ償却費相当額 = this.DummyMaxDecimal(9);
                page3.取得費の計算_取得費 = this.DummyMaxDecimal(9);
                page3.取得費の計算_取得費_上段 = this.DummyMaxFullString(30);
                page3.購入費用_仲介手数料.住所.Value = this.DummyMaxFullString(40);
                page3.購入費用_仲介手数料.氏名.Value = this.DummyMaxFullString(20);
                page3.購入費用_仲介手数料.支払年月日 = baseValue;
                page3.購入費用_仲介手数料.支払金額 = this.DummyMaxDecimal(9);
                page3.購入費用_収入印紙代.住所.Value = this.DummyMaxFullString(40);
                page3.購入費用_収入印紙代.氏名.Value = this.DummyMaxFullString(20);
                page3.購入費用_収入印紙代.支払年月日 = baseValue;
                page3.購入費用_収入印紙代.支払金額 = this.DummyMaxDecimal(9);
                // 購入費用 rows are also filled up to their _totalDigits count, while the broker fee
                // and stamp cost rows above are fixed entries.
                for (int i = 0; i < page3.購入費用_totalDigits; i++)
                {
                    page3.購入費用[i].費用の種類 = this.DummyMaxFullString(20);
                    page3.購入費用[i].住所.Value = this.DummyMaxFullString(40);
                    page3.購入費用[i].氏名.Value = this.DummyMaxFullString(20);
                    page3.購入費用[i].支払年月日 = baseValue;
                    page3.購入費用[i].支払金額 = this.DummyMaxDecimal(9);
                }
                page3.譲渡売却するために支払った費用_譲渡費用 = this.DummyMaxDecimal(9);
                page3.譲渡売却するために支払った費用_譲渡費用_上段 = this.DummyMaxFullString(30);
                page3.譲渡所得金額の計算_収入金額_合計 = this.DummyMaxDecimal(9);
                page3.譲渡所得金額の計算_必要経費_合計 = this.DummyMaxDecimal(9);
                page3.譲渡所得金額の計算_収入金額_譲渡価額_差額 = this.DummyMaxDecimal(9);
                page3.譲渡所得金額の計算_必要経費_譲渡価額_差額 = this.DummyMaxDecimal(9);
                page3.譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額 = this.DummyMaxDecimal(9);
                page3.譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額 = this.DummyMaxDecimal(9);

                // This is the starting seed for the Random instances below; incrementing it for
                // each instance gives each one a different seed. Instances created in quick
                // succession from the same tick count would otherwise repeat one sequence.
                int seed = System.Environment.TickCount;

                for (int i = 0; i < page3.譲渡所得金額の計算等_totalDigits; ++i)
                {
                    // Random.Next excludes its upper bound, so Next(1, 2) always yields 1 and this
                    // code is always the enum value 1. Next(1, 3) below yields 1 or 2.
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_長期短期区分 =
                        (申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分)new System.Random(seed++).Next(1, 2);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_所措法区分 =
                        (申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分)new System.Random(seed++).Next(1, 3);
                    // Only indexes 0 and 1 of 特例適用条文 are filled, so each row must hold at least
                    // two entries.
                    page3.譲渡所得金額の計算等[i].特例適用条文[0].条名 = this.DummyMaxDecimal(2);
                    page3.譲渡所得金額の計算等[i].特例適用条文[1].条名 = this.DummyMaxDecimal(2);
                    page3.譲渡所得金額の計算等[i].特例適用条文[0].枝番号 = this.DummyMaxDecimal(2);
                    page3.譲渡所得金額の計算等[i].特例適用条文[1].枝番号 = this.DummyMaxDecimal(2);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_特例適用条文_所措法 = this.DummyMaxString(1);
                    // These amounts are sized by each row's own *_totalDigits properties instead
                    // of the fixed 9 used elsewhere.
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_収入金額 = this.DummyMaxDecimal(page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_収入金額_totalDigits);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_必要経費 = this.DummyMaxDecimal(page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_必要経費_totalDigits);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_差引金額 = this.DummyMaxDecimal(page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_差引金額_totalDigits);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_特別控除額 = this.DummyMaxDecimal(page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_特別控除額_totalDigits);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_譲渡所得金額 =
                        this.DummyMaxDecimal(page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_譲渡所得金額_totalDigits);
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_必要経費_上段 = this.DummyMaxFullString(20);

                    // Only rows of the _V13 subtype carry the per-term totals and the output flag;
                    // other rows skip this block.
                    if (page3.譲渡所得金額の計算等[i] is 申告書BTochiTatePage3譲渡所得金額の計算等_V13)
                    {
                        var page3_2 = page3.譲渡所得金額の計算等[i] as 申告書BTochiTatePage3譲渡所得金額の計算等_V13;
                        page3_2.収入金額_長短期別合計額 = this.DummyMaxDecimal(10);
                        page3_2.必要経費_長短期別合計額 = this.DummyMaxDecimal(10);
                        page3_2.特別控除額_長短期別合計額 = this.DummyMaxDecimal(10);
                        page3_2.差引金額_長短期別合計額 = this.DummyMaxDecimal(10);
                        page3_2.譲渡所得金額_長短期別合計額 = this.DummyMaxDecimal(10);
                        page3_2.長短期別合計額_出力あり = this.DummyBoolean();
                    }
                }
            }
            #endregion
        }
    }
}
