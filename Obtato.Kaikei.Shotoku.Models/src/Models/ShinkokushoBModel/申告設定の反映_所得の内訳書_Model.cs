/*
 * Copies profile data into the income breakdown statement of a 申告書B. The year comes from
 * SeirekiNendoToNenbun, the two address lines from the tax place on page 1, and the name from the
 * basic return information. populateSampleData fills breakdown rows with fixed values that cycle
 * with the row index.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Utilities;

    /// <summary>
    /// 申告設定の反映の処理を行う。
    /// </summary>
    public class 申告設定の反映_所得の内訳書_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 内部データから対象の値を取り出します。
        /// </summary>
        /// <param name="data">申告書B</param>
        /// <param name="kessanData">所定のデータ</param>
        /// <returns>処理結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var 申告書基本情報 = kessanData.Get申告書基本情報();

            var 計算明細書 = data.Shotoku;

            // data.Shotoku, data.Page1 and its 納税地 are dereferenced directly, so each must be
            // non-null.
            計算明細書.年分 = kessanData.年度.SeirekiNendoToNenbun();
            計算明細書.住所_上段.Value = data.Page1.納税地.事務所所在地_上段.Value;
            計算明細書.住所_下段.Value = data.Page1.納税地.事務所所在地_下段.Value;
            計算明細書.名前.Value = 申告書基本情報.氏名;

            return SumupResult.NoError;
        }

        /// <summary>
        /// サンプルデータを添付する
        /// </summary>
        /// <param name="明細"></param>
        private void populateSampleData(System.Collections.ObjectModel.ObservableCollection<申告書BShotoku明細> 明細)
        {
            // Adds 50 blank rows only when the list is empty; otherwise the existing rows are
            // overwritten and none are added.
            if (明細.Count == 0)
            {
                for (int i = 0; i < 50; i++)
                {
                    明細.Add(new 申告書BShotoku明細());
                }
            }
            var sample = new[] { "営業等", "農業", "配当"};
            int counter = 0;
            foreach (var it in 明細)
            {
                // The income kind cycles through the three samples by index modulo 3, so rows 0, 1
                // and 2 get 営業等, 農業 and 配当 in turn.
                it.所得の種類 = sample[counter % 3];
                it.種目 = "種目1234";
                it.住所 = new 住所1行Type();
                it.住所.Value = "住所1234567890123456789012345678901234567890123456";
                it.電話番号 = "電話1234567";
                it.収入金額 = counter * 1000;
                it.源泉徴収税額 = counter * 100;
                // The quantity depends on index modulo 3. Remainder 0 gives 0, remainder 1 gives
                // null, and remainder 2 keeps index × 1.01, for example 2.02 for index 2.
                it.所得の基因となる資産の数量 = (counter * 1.01m);
                if (counter % 3 == 0)
                {
                    it.所得の基因となる資産の数量 = 0;
                }
                if (counter % 3 == 1)
                {
                    // ListBoxの空行対応。ここでNULLを代入するとXMLにエレメント自体が記録されないことになる。
                    it.所得の基因となる資産の数量 = null;
                }
                counter++;
            }
        }
    }
}
