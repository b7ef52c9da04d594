/*
 * Two SumUp steps fill the second page (Page2Main) of the in-memory 申告書B model, and each returns
 * NoError. 申告設定の反映_第二表_Model copies the business-owner number from kessanData's basic information.
 * When the page is the V2_0 type, it also copies the year, 申告区分 and 不動産科目使用 from the top-level
 * data. ShinkokuKbnConverter.Parse maps 申告区分 between the two enum types. 決算書の反映_第二表_Model sets
 * only 事業税_青色申告特別控除額, using the real-estate blue-return special deduction.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告設定の反映により、
    /// 申告書Ｂ用にSumUpした結果を帳票に配置するためのクラス
    /// </summary>
    public class 申告設定の反映_第二表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 決算書のデータから、申告書Bのデータに集計し、
        /// その結果を申告書Bのin-memoryデータクラスに格納します。
        /// </summary>
        /// <param name="data">申告書Ｂの集計結果を所持するクラス</param>
        /// <param name="kessanData">決算書データから、取得してきたデータを所持するクラス</param>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var masterData = kessanData.Get申告書基本情報();
            var page2 = data.Page2Main;
            page2.番号 = masterData.事業主番号;
            // 番号 is set for any page type, but the remaining fields are written only on the V2_0
            // page, so other page types keep their values.
            if (page2 is Data.申告書BPage2_V2_0)
            {
                var v20 = page2.AsV20();
                v20.年分 = data.年分;
                v20.申告区分 = data.申告区分.Parse();
                v20.不動産科目使用 = data.不動産科目使用;
            }
            return SumupResult.NoError;
        }
    }

    /// <summary>
    /// ShinkokuKbnを所得税の「申告区分」に変換するユーティリティメソッドを持つstaticクラス
    /// </summary>
    public static class ShinkokuKbnConverter
    {
        /// <summary>
        /// 申告区分に変換します。
        /// </summary>
        /// <param name="kbn">変換元のShinkokuKbn</param>
        /// <returns>申告区分に変換したShinkokuKbn</returns>
        public static Data.申告書BPage2_V2_0申告区分? Parse(this Data.申告書B申告区分? kbn)
        {
            if (kbn.HasValue)
            {
                switch (kbn.Value)
                {
                    case Data.申告書B申告区分.青申:
                        return Data.申告書BPage2_V2_0申告区分.青申;
                    case Data.申告書B申告区分.白申:
                        return Data.申告書BPage2_V2_0申告区分.白申;
                }
            }
            // Reached for null input and for any enum value without a case (anything other than 青申
            // or 白申), so the caller gets null rather than an exception.
            return null;
        }

    }

    /// <summary>
    /// 決算書の反映により、
    /// 申告書Ｂ用にSumUpした結果を帳票に配置するためのクラス
    /// </summary>
    public class 決算書の反映_第二表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 決算書のデータから、申告書Bのデータに集計し、
        /// その結果を申告書Bのin-memoryデータクラスに格納します。
        /// </summary>
        /// <param name="data">申告書Ｂの集計結果を所持するクラス</param>
        /// <param name="kessanData">決算書データから、取得してきたデータを所持するクラス</param>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Overwrites any existing value, and no other Page2 field is touched in this step.
            data.Page2Main.事業税_青色申告特別控除額 = kessanData.Get不動産青色申告特別控除額();
            return SumupResult.NoError;
        }
    }
    
}
