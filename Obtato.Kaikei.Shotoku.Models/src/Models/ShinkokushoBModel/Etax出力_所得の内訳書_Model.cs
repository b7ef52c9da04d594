/*
 * Builds the per-page copies of the income breakdown statement used for e-Tax output. SumUp first
 * empties data.ShotokuEtax, creating it when it is null, so pages from an earlier run are not
 * kept, and stops there when kessanData is not an e-Tax case. Otherwise it cuts Shotoku.明細 into
 * chunks of at most MeisaiMax rows and builds one 申告書BShotoku per chunk. The first page carries a
 * deep copy of the statement's non-row fields, and later pages carry only rows. The test-data
 * class fills Shotoku with maximum-length values for up to 明細_totalDigits rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class Etax出力_所得の内訳書_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Number of rows placed on one output page.
        /// </summary>
        private const int MeisaiMax = 20;

        public override SumupResult SumUp(
            申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {

            if ( data.ShotokuEtax == null)
                data.ShotokuEtax = new System.Collections.ObjectModel.ObservableCollection<Data.申告書BShotoku>();

            var etaxList = data.ShotokuEtax;
            etaxList.Clear();

            if (!kessanData.isEtax)
                return SumupResult.NoError;

            var shotoku = data.Shotoku;

            var meisaiCount = shotoku.明細.Count;
            // The page count is the ceiling of meisaiCount / 20. For example, 45 rows give 2 full
            // pages plus a remainder of 5, so 3 pages. 40 rows stay at 2 pages, and 0 rows give no
            // pages and no output.
            var loopCount = meisaiCount / MeisaiMax;

            if (loopCount == 0 && meisaiCount > 0 || meisaiCount % MeisaiMax > 0) 
                loopCount++;

            var tempList = new List<List<Data.申告書BShotoku明細>>();
            for (int i = 0; i < loopCount; i++)
            {
                var begin = i * MeisaiMax;
                // Every page except the last takes 20 rows, and the last takes the remainder. The
                // remainder is 0 when the count is a multiple of 20, so the adjustment below
                // raises it to 20. For 40 rows, the second page starts at 20 and takes 20.
                var count = ((i < loopCount - 1) ? MeisaiMax : (meisaiCount % MeisaiMax));
                // 明細数が20の倍数の場合の調整処理↓
                if (count == 0)
                    count = MeisaiMax;
                 
                tempList.Add(shotoku.明細.ToList().GetRange(begin, count));
            }

            //ページ分リストを生成し、リストを元に項目をperperty.Setする
            for (int pageNumber = 0; pageNumber < loopCount; pageNumber++)
            {
                etaxList.Add(new Data.申告書BShotoku());

                // Page 0 replaces the blank entry with a deep copy of the whole statement so its
                // non-row fields come along. Its rows are then cleared so that only this page's
                // chunk is added below. Later pages keep the blank object and hold rows only.
                if (pageNumber == 0) //1ページ目は明細データ以外をDeepCopyする
                {
                    etaxList[pageNumber] = DataContractUtil.DeepCopy(shotoku);
                    etaxList[pageNumber].明細.Clear();
                }
                   

                //DeepCopyしたObserbaleCollectionを使わず、使用側の明細リストに個々にDeepCopyしたオブジェクトを追加
                for (int i = 0; i < tempList[pageNumber].Count; i++)
                    etaxList[pageNumber].明細.Add(DataContractUtil.DeepCopy(tempList[pageNumber][i]));
            }

            return SumupResult.NoError;



        }
    }

    /// <summary>
    /// Writes maximum-length dummy values into Shotoku and its rows. Rows below 明細_totalDigits are
    /// overwritten when they exist and appended when they don't, and each row's Order is set to its
    /// index.
    /// </summary>
    [Serializable()]
    public class 所得の内訳書_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B_V2_0 data)
        {
            var 第二表 = data.Shotoku;
            第二表.住所_上段.Value = DummyMaxFullString(30);
            第二表.住所_下段.Value = DummyMaxFullString(30);
            第二表.名前.Value = DummyMaxFullString(20);
            第二表.年分 = DummyMaxDecimal(2);
            var dtm = new DateTime(2020, 12, 31, 23, 59, 59);
            for (int i = 0; i < 第二表.明細_totalDigits; i++)
            {
                if (i < 第二表.明細.Count)
                {
                    第二表.明細[i].Order = i.ToString();
                    第二表.明細[i].所得の種類 = DummyMaxFullString(10);
                    第二表.明細[i].種目 = DummyMaxFullString(20);
                    第二表.明細[i].電話番号 = string.Format("{0}-{1}-{2}", DummyMaxString(6), DummyMaxString(4), DummyMaxString(4));
                    第二表.明細[i].所得の基因となる資産の数量 = DummyMaxDecimal(7);
                    // Even indexes get a maximum 12-digit amount and odd indexes get a fixed
                    // negative value, so both signs appear in the data.
                    第二表.明細[i].収入金額 = (i % 2 == 0) ? DummyMaxDecimal(12) : (-12345678901);
                    第二表.明細[i].源泉徴収税額 = (i % 2 == 0) ? DummyMaxDecimal(12) : (-12345678901);
                    第二表.明細[i].支払確定年月又は支払を受けた年月 = dtm;
                    第二表.明細[i].住所.Value = DummyMaxFullString(50);
                    第二表.明細[i].氏名.Value = DummyMaxFullString(20);
                    第二表.明細[i].電話番号_市外局番 = DummyMaxString(6);
                    第二表.明細[i].電話番号_市内局番 = DummyMaxString(4);
                    第二表.明細[i].電話番号_加入者番号 = DummyMaxString(4);
                    
                }
                else
                {
                    var item = new 申告書BShotoku明細
                    {
                        Order = i.ToString(),
                        所得の種類 = DummyMaxFullString(10),
                        種目 = DummyMaxFullString(20),
                        電話番号 = string.Format("{0}-{1}-{2}", DummyMaxString(6), DummyMaxString(4), DummyMaxString(4)),
                        所得の基因となる資産の数量 = DummyMaxDecimal(7),
                        収入金額 = (i % 2 == 0) ? DummyMaxDecimal(12) : (-12345678901),
                        源泉徴収税額 = (i % 2 == 0) ? DummyMaxDecimal(12) : (-12345678901),
                        支払確定年月又は支払を受けた年月 = dtm,
                        住所 = new Data.住所1行Type { Value = DummyMaxFullString(50) },
                        氏名 = new B表氏名Type { Value = DummyMaxFullString(20) },
                        電話番号_市外局番 = DummyMaxString(6),
                        電話番号_市内局番 = DummyMaxString(4),
                        電話番号_加入者番号 = DummyMaxString(4),

                    };
                    第二表.明細.Add(item);
                }
            }
        }
    }
}
