/*
 * Splits this year's carried-forward stock loss between item 62 (unlisted) and item 63 (listed),
 * computed once in the constructor and exposed read-only.
 */
using Obtato.Kaikei.Shotoku.Data;
using VelleVexPlugin = Obtato.App.Kaikei.Plugin.VelleVex;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 本年分から差し引く繰越損失額クラス
    /// </summary>
    public class 本年分から差し引く繰越損失額
    {
        /// <summary>
        /// 本年分の62から差し引く繰越損失額
        /// </summary>
        public decimal? 本年分の62から差し引く繰越損失額
        {
            get;
            private set;
        }

        /// <summary>
        /// 本年分の63から差し引く繰越損失額
        /// </summary>
        public decimal? 本年分の63から差し引く繰越損失額
        {
            get;
            private set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">外部データクラス</param>
        public 本年分から差し引く繰越損失額(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // DownCast
            var data_Page3 = data.Shinkoku3;
            // Used only in the early branch below, when the figures are taken straight from the
            // statement.
            var data_Joto1 = data.JotoPage1.AsV20();

            // 手入力対応チェック && 帳票選択
            if (!data_Page3.その他_株式等_本年分のから差し引く繰越損失額_編集チェック && kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                // The edit flag is off and the statement is selected, so the statement's unlisted
                // and listed loss amounts are used as they are.
                本年分の62から差し引く繰越損失額 = data_Joto1.損失の金額_未公開分_本書き;
                本年分の63から差し引く繰越損失額 = data_Joto1.損失の金額_上場分_本書き;
                return;
            }

            Amount _setMikokai = data_Page3.所得金額_分離課税_株式等の譲渡_未公開分;
            Amount _setHonnen = data_Page3.その他_株式等_本年分のから差し引く繰越損失額;
            Amount _setJyojyo = data_Page3.所得金額_分離課税_株式等の譲渡_上場分;

            Amount _calcMikokai = ShinkokushoBSumUpModelBase.Sub(_setMikokai, _setHonnen);
            Amount _caclGoukei = _setJyojyo + _calcMikokai;

            // The loss fits within the unlisted income, so the whole loss goes to 62 and 63 gets
            // 0, or null when the difference is null.
            if (_calcMikokai >= 0)
            {
                本年分の62から差し引く繰越損失額 = _setHonnen;
                本年分の63から差し引く繰越損失額 = _calcMikokai.HasValue ? 0 : (decimal?)null;
                return;
            }

            // Otherwise the unlisted income is used up fully, and the excess spills over to the
            // listed income.
            本年分の62から差し引く繰越損失額 = _setMikokai;

            // Taking Sub as the difference, consider unlisted 100, loss 150 and listed 80. The
            // difference is -50 and the total is 30, so 62 gets 100 and 63 gets 50.
            if (_caclGoukei >= 0)
            {
                本年分の63から差し引く繰越損失額 = _calcMikokai.HasValue ? _calcMikokai.Value * -1 : (decimal?)null;
                return;
            }

            // The excess is more than the listed income, so 63 is capped at the listed income.
            本年分の63から差し引く繰越損失額 = _setJyojyo;
            return;
        }
    }
}
