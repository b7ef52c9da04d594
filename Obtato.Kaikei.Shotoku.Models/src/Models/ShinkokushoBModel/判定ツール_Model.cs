/*
 * Classifies the first-table business, farming and real estate entries by whether any amounts are
 * filled in and whether every filled entry's 区分 equals 1.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using static 第一表収入金等区分判定Result;

    /// <summary>
    /// 青白各種帳票で使用する判定ロジックを集約する。
    /// </summary>
    class 判定ツール_Model
    {
        /// <summary>
        /// 電子帳簿保存法の承認を受けている。
        /// </summary>
        private static readonly decimal? 電子帳簿保存法の承認を受けている = 1M;

        public static 第一表収入金等区分判定Result 第一表収入金等区分判定(申告書B_V10 data)
        {
            var 第一表 = 申告書BPage1収入金額等DownCastExtension.AsV100(data.Page1.収入金額等);
            var 第一表_所得金額 = data.Page1.所得金額;

            int count = 0, count満 = 0;
            洗替(
                第一表.事業_営業等_ア, 第一表_所得金額.事業_営業等_01, 第一表.事業_営業等_区分);
            洗替(
                第一表.事業_農業_イ, 第一表_所得金額.事業_農業_02, 第一表.事業_農業_区分);
            洗替(
                第一表.不動産_ウ, 第一表_所得金額.不動産_03, 第一表.不動産_区分2);

            if (count == 0)
                return 金額がすべて空欄;

            return (count != count満)
                ? 金額があり区分は1以外もあり
                : 金額があり区分はすべて1;

            // Counts an entry when its income or its amount has a value. count満 grows only when 区分
            // is 1, so a null or zero 区分 on a filled entry leads to 金額があり区分は1以外もあり.
            void 洗替(decimal? 収入, decimal? 所得, decimal? 区分)
            {
                // 収入または所得に値が設定されているなら対象を表すカウント変数を計算する
                if (収入.HasValue || 所得.HasValue)
                {
                    count++;

                    if (区分.IsNullOrZero())
                        return;

                    if (区分 == 電子帳簿保存法の承認を受けている)
                        count満++;
                }
            }
        }
    }
}
