/*
 * Fills the fourth land-and-building page of every TochiTate entry with dummy data. This covers
 * the exchange or replacement asset rows, the land and building payment tables, and both
 * income-calculation blocks. Strings use DummyMaxFullString with length 40 for 住所 and 20 for the
 * rest, amounts use DummyMaxDecimal, and every date field shares one fixed timestamp. Repeating
 * rows are filled up to their *_totalDigits count, so each collection must already hold at least
 * that many items. The enum codes come from System.Random instances seeded from the tick count.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using CommonApp.WPF.Control;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 譲渡所得内訳書(土地 建物)(4面)のダミーデータ生成
    /// </summary>
    [Serializable]
    public class 譲渡所得内訳書_土地_建物_4面_DummyDBImage :DummyDataGenerator
    {
        /// <summary>
        /// ダミーデータ申告書Ｂ
        /// </summary>
        /// <param name="data">申告書Ｂ</param>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // The single fixed timestamp is reused for every date field, including the 予定年月数 ones.
            DateTime baseValue = new DateTime(2018, 12, 31, 23, 59, 59);

            #region page:申告書Fデータ4
            foreach (申告所BTochiTate p in data.TochiTate)
            {
                申告書BTochiTatePage4 page4 = p.TochiTatePage4;

                // The loop iterates up to 交換買換資産として取得された資産_totalDigits, not the collection size.
                for (int i = 0; i < page4.交換買換資産として取得された資産_totalDigits; i++)
                {
                    page4.交換買換資産として取得された資産[i].物件の所在地_上段.Value = this.DummyMaxFullString(20);
                    page4.交換買換資産として取得された資産[i].物件の所在地_下段.Value = this.DummyMaxFullString(20);
                    page4.交換買換資産として取得された資産[i].種類 = this.DummyMaxFullString(20);
                    page4.交換買換資産として取得された資産[i].面積 = this.DummyMaxDecimal(4, 2);
                    page4.交換買換資産として取得された資産[i].用途.Value = this.DummyMaxFullString(20);
                    page4.交換買換資産として取得された資産[i].契約_予定年月数 = baseValue;
                    page4.交換買換資産として取得された資産[i].取得_予定年月数 = baseValue;
                    page4.交換買換資産として取得された資産[i].使用開始_予定年月数 = baseValue;
                }

                page4.土地固定.住所.Value = this.DummyMaxFullString(40);
                page4.土地固定.氏名.Value = this.DummyMaxFullString(20);
                page4.土地固定.支払年月日 = baseValue;
                page4.土地固定.支払金額 = this.DummyMaxDecimal(9);
                for (int i = 0; i < page4.土地明細_totalDigits; i++)
                {
                    page4.土地明細[i].費用の内容 = this.DummyMaxFullString(20);
                    page4.土地明細[i].住所.Value = this.DummyMaxFullString(40);
                    page4.土地明細[i].氏名.Value = this.DummyMaxFullString(20);
                    page4.土地明細[i].支払年月日 = baseValue;
                    page4.土地明細[i].支払金額 = this.DummyMaxDecimal(9);
                }

                page4.建物固定.住所.Value = this.DummyMaxFullString(40);
                page4.建物固定.氏名.Value = this.DummyMaxFullString(20);
                page4.建物固定.支払年月日 = baseValue;
                page4.建物固定.支払金額 = this.DummyMaxDecimal(9);
                for (int i = 0; i < page4.建物明細_totalDigits; i++)
                {
                    page4.建物明細[i].費用の内容 = this.DummyMaxFullString(20);
                    page4.建物明細[i].住所.Value = this.DummyMaxFullString(40);
                    page4.建物明細[i].氏名.Value = this.DummyMaxFullString(20);
                    page4.建物明細[i].支払年月日 = baseValue;
                    page4.建物明細[i].支払金額 = this.DummyMaxDecimal(9);
                }

                // The total and calculated amounts get independent dummy values, not the sums that
                // the 4面 SumUp derives.
                page4.買換資産_交換取得資産の取得価額の合計額 = this.DummyMaxDecimal(9);
                page4.譲渡所得金額の計算1特例適用条文_条名 = this.DummyMaxDecimal(2);
                page4.譲渡所得金額の計算1特例適用条文_枝番号1 = this.DummyMaxDecimal(1);
                page4.譲渡所得金額の計算1F収入金額 = this.DummyMaxDecimal(9);
                page4.譲渡所得金額の計算1G必要経費 = this.DummyMaxDecimal(9);
                page4.譲渡所得金額の計算1H譲渡所得金額 = this.DummyMaxDecimal(9);
                page4.譲渡所得金額の計算2特例適用条文_条名 = this.DummyMaxDecimal(2);
                page4.譲渡所得金額の計算2特例適用条文_枝番号1 = this.DummyMaxDecimal(1);
                page4.譲渡所得金額の計算2J収入金額 = this.DummyMaxDecimal(9);
                page4.譲渡所得金額の計算2K必要経費 = this.DummyMaxDecimal(9);
                page4.譲渡所得金額の計算2L譲渡所得金額 = this.DummyMaxDecimal(9);

                // Incrementing the seed gives each Random instance created in quick succession a
                // distinct seed.
                int seed = System.Environment.TickCount;
                // Random.Next excludes its upper bound, so both 長短期区分 codes are always the enum
                // value 1, while the 所措法区分 code is 1 or 2. Block 2's 所措法区分 is not set here.
                page4.譲渡所得金額の計算1長短期区分 = (申告書BTochiTatePage4譲渡所得金額の計算1長短期区分)new System.Random(seed++).Next(1, 2);
                page4.譲渡所得金額の計算1特例適用条文_所措法区分 = (申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分)new System.Random(seed++).Next(1, 3);
                page4.譲渡所得金額の計算2長短期区分 = (申告書BTochiTatePage4譲渡所得金額の計算2長短期区分)new System.Random(seed++).Next(1, 2);
            }
            #endregion
        }
    }
}
