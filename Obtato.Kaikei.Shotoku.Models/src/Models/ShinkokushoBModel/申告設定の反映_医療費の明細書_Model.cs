/*
 * Copies profile data into the medical-expense statement of a 申告書B. The two address lines come
 * from the tax place on page 1, the name from the basic return information, and the year from
 * SeirekiNendoToNenbun.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Utilities;

    /// <summary>
    /// 申告設定の反映の処理を行う。
    /// </summary>
    public class 申告設定の反映_医療費の明細書_Model : ShinkokushoBSumUpModelBase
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

            var 計算明細書 = data.Iryouhi;

            // data.Page1, its 納税地 and the statement's address objects are dereferenced directly
            // here, so each must be non-null.
            計算明細書.住所_上段.Value = data.Page1.納税地.事務所所在地_上段.Value;
            計算明細書.住所_下段.Value = data.Page1.納税地.事務所所在地_下段.Value;
            計算明細書.名前.Value = 申告書基本情報.氏名;
            計算明細書.年分 = kessanData.年度.SeirekiNendoToNenbun();

            return SumupResult.NoError;
        }

        /// <summary>
        /// サンプルデータを添付する
        /// </summary>
        /// <param name="明細"></param>
        private void populateSampleData(System.Collections.ObjectModel.ObservableCollection<申告書BIryouhi明細> 明細)
        {
            // Adds 80 blank rows only when the list is empty. Every row then gets fixed text and
            // amounts of index × 1,000 (0, 1,000, 2,000, …).
            if (明細.Count == 0)
            {
                for (int i = 0; i < 80; i++)
                {
                    明細.Add(new 申告書BIryouhi明細());
                }
            }
            int counter = 0;
            foreach (var it in 明細)
            {
                it.医療を受けた人 = new B表氏名Type();
                it.医療を受けた人.Value = "医療を受けた人34567890";
                it.続柄 = new 続柄Type();
                it.続柄.Value = "続柄5678";
                it.治療内容 = "12345678901234567890";
                it.支払った医療費 = counter * 1000;
                it.左のうち生命保険や社会保険などで補てんされる金額 = counter * 1000;
                counter++;
            }
        }
    }
}
