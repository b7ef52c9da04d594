/*
 * Rounds down amounts that were entered by hand on page one. The three 差引金額 deductions and
 * 課税対象所得金額 are rounded only when their _編集 flag is set, while 住宅借入金等特別控除 is rounded on every call.
 * kessanData is not used, and NoError is returned.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using global::Obtato.Kaikei.Shotoku.Data;

    ///<summary>
    /// <para>概　　要：設定シートの項目計算を行う小クラス－所得者：直接入力修正</para>
    ///</summary>
    public class 直接入力修正Model : ShinkokushoBSumUpModelBase
    {
        #region パブリック メソッド
        /// <summary>
        /// <para>概　　要：所得者：直接入力決算書から取得したデータ修正を行う小クラス－メソッド</para>
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">決算基本情報</param>
        /// <returns>SumupResultの列挙型</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            //申告Ｂデータの取得
            申告書BPage1 p1 = data.Page1;
            //寡婦寡夫控除
            if (p1.差引金額.寡婦寡夫控除_18_編集)
            {
                // The inherited RoundDown is given 10000 for these three deductions,
                // Constants.最小単位1000円 for 課税対象所得金額, and 100 for the housing loan deduction.
                p1.差引金額.寡婦寡夫控除_18 = RoundDown(p1.差引金額.寡婦寡夫控除_18, 10000);
            }
            //勤労学生障害者控除
            if (p1.差引金額.勤労学生障害者控除_19_20_編集)
            {
                p1.差引金額.勤労学生障害者控除_19_20 = RoundDown(p1.差引金額.勤労学生障害者控除_19_20, 10000);
            }
            //配偶者特別控除
            if (p1.差引金額.配偶者特別控除_22_編集)
            {
                p1.差引金額.配偶者特別控除_22 = RoundDown(p1.差引金額.配偶者特別控除_22, 10000);
            }
            //課税対象所得金額
            if (p1.税金の計算.課税対象所得金額_26_編集)
            {
                p1.税金の計算.課税対象所得金額_26 = RoundDown(p1.税金の計算.課税対象所得金額_26, Constants.最小単位1000円);
            }
            // 住宅借入金等特別控除
            p1.税金の計算.住宅借入金等特別控除_30 = RoundDown(p1.税金の計算.住宅借入金等特別控除_30, 100);
            return SumupResult.NoError;
        }
        #endregion
    }
}
