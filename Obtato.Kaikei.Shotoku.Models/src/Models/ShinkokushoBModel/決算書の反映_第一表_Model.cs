/*
 * Carries amounts from 決算 data into page one of 申告書B and into its 不動産 dialog. Each target field
 * has an _編集 flag, and the field is overwritten only while that flag is false. The 科目体系 chooses
 * which business column stays live: for anything other than 一般 the 営業等 flags are forced to true,
 * and for anything other than 農業 the 農業 flags are, which freezes those fields at their current
 * values. Is不動産所得 controls the 不動産 dialog in the same way. The 青色申告特別控除額 is filled last by the
 * private helper, and SumUp returns NoError on its only path.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using global::Obtato.Kaikei.Shotoku.Data;

    ///<summary>
    /// <para>概　　要：設定シートの項目計算を行う小クラス－決算書の反映</para>
    ///</summary>
    public class 決算書の反映_第一表_Model : ShinkokushoBSumUpModelBase
    {
        #region パブリック メソッド
        /// <summary>
        /// <para>概　　要：決算書のデータを第一表に反映するメソッド</para>
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">決算基本情報</param>
        /// <returns>SumupResultの列挙型</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            //申告Ｂデータの取得
            申告書BPage1 p1 = data.Page1;
            // Setting the flags to true makes the guarded assignments below skip, so the 営業等
            // values are kept, not cleared. Nothing in this method sets these flags back to false.
            if (kessanData.科目体系 != 申告書B科目体系.一般)
            {
                p1.収入金額等.事業_営業等_ア_編集 = true;
                p1.収入金額等.AsV100().事業_営業等_区分_編集 = true;
            }
            //事業（営業等）
            if (!p1.収入金額等.事業_営業等_ア_編集)
            {
                // This runs only when the 営業等 amount is still unedited, so a value the user
                // entered is not replaced.
                p1.収入金額等.事業_営業等_ア = kessanData.Get収入金額等_営業等();
            }
            // The 区分 depends on IsDenshiChoboOn. It is 1 when that is on and 2 when it is off, and
            // it is set only when 科目体系 is 一般.
            if (!p1.収入金額等.AsV100().事業_営業等_区分_編集)
            {
                if (kessanData.科目体系 == 申告書B科目体系.一般)
                {
                    //青色申告
                    if (kessanData.IsDenshiChoboOn)
                    {
                        p1.収入金額等.AsV100().事業_営業等_区分 = 1.0000m;
                    }
                    else
                    {
                        p1.収入金額等.AsV100().事業_営業等_区分 = 2.0000m;
                    }
                }
            }

            //事業（農業）
            if (kessanData.科目体系 != 申告書B科目体系.農業)
            {
                p1.収入金額等.事業_農業_イ_編集 = true;
                p1.収入金額等.AsV100().事業_農業_区分_編集 = true;
            }
            if (!p1.収入金額等.事業_農業_イ_編集)
            {
                p1.収入金額等.事業_農業_イ = kessanData.Get収入金額等_農業();
            }
            if (!p1.収入金額等.AsV100().事業_農業_区分_編集)
            {
                // The 農業 区分 follows the same rule as 営業等: 1 when IsDenshiChoboOn is on, otherwise
                // 2.
                if (kessanData.科目体系 == 申告書B科目体系.農業)
                {
                    if (kessanData.IsDenshiChoboOn)
                    {
                        p1.収入金額等.AsV100().事業_農業_区分 = 1.0000m;
                    }
                    else
                    {
                        p1.収入金額等.AsV100().事業_農業_区分 = 2.0000m;
                    }
                }
            }

            //所得金額　事業（営業等）
            if (kessanData.科目体系 != 申告書B科目体系.一般)
            {
                p1.所得金額.事業_営業等_01_編集 = true;
            }
            if (!p1.所得金額.事業_営業等_01_編集)
            {
                p1.所得金額.事業_営業等_01 = kessanData.Get所得金額_営業等();
            }

            //所得金額　事業（農業）
            if (kessanData.科目体系 != 申告書B科目体系.農業)
            {
                p1.所得金額.事業_農業_02_編集 = true;
            }
            if (!p1.所得金額.事業_農業_02_編集)
            {
                p1.所得金額.事業_農業_02 = kessanData.Get所得金額_農業();
            }

            //不動産のダイアログ
            if (kessanData.Is不動産所得())
            {
                // Each dialog amount is refreshed only while its own _編集 flag is false, so a user
                // edit on one amount does not protect the others.
                申告書B_ダイアログ不動産所得 d = data.申告書B_ダイアログ.不動産所得;
                if (!d.収入金額_編集)
                {
                    d.収入金額 = kessanData.Get収入金額等_不動産();
                }
                if (!d.所得金額_編集)
                {
                    d.所得金額 = kessanData.Get所得金額_不動産();
                }
                if (!d.負債利子額_編集)
                {
                    d.負債利子額 = kessanData.Get土地等を取得するために要した負債の利子の額();
                }
                // 不動産_区分2 uses the same 1/2 rule on IsDenshiChoboOn, and it applies whatever the
                // 科目体系 is.
                if (!p1.収入金額等.AsV100().不動産_区分2_編集)
                {
                    if (kessanData.IsDenshiChoboOn)
                    {
                        p1.収入金額等.AsV100().不動産_区分2 = 1.0000m;
                    }
                    else
                    {
                        p1.収入金額等.AsV100().不動産_区分2 = 2.0000m;
                    }
                }
            }
            else
            {
                // With no 不動産所得, all three dialog amounts and 区分2 are locked by setting their
                // flags to true, and their current values are kept.
                申告書B_ダイアログ不動産所得 d = data.申告書B_ダイアログ.不動産所得;
                d.収入金額_編集 = true;
                d.所得金額_編集 = true;
                d.負債利子額_編集 = true;
                p1.収入金額等.AsV100().不動産_区分2_編集 = true;
            }

            //青色申告特別控除額
            Get青色申告特別控除額(kessanData, p1);

            return SumupResult.NoError;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// 青色申告特別控除額の取得
        /// </summary>
        /// <param name="kessanData">決算書データ</param>
        /// <param name="p1">申告Ｂデータ</param>
        private static void Get青色申告特別控除額(外部データ_Model_Base kessanData, 申告書BPage1 p1)
        {
            // AsV20 can give null. In that case チェック is false and the deduction is always
            // recomputed.
            Obtato.Kaikei.Shotoku.Data.申告書BPage1_V2_0 p1v20 = p1.AsV20();
            //青色申告特別控除額編集チェック
            bool チェック = p1v20 == null ? false : p1v20.青色申告特別控除額_編集チェック;
            if (!チェック)
            {
                // The base deduction is written first. When is不動産兼業 is set, the 不動産 deduction is
                // then combined with it through the inherited Add, so the order matters.
                p1.その他.青色申告特別控除額_46 = kessanData.Get青色申告特別控除額();
                if (kessanData.is不動産兼業)
                {
                    p1.その他.青色申告特別控除額_46
                        = Add(p1.その他.青色申告特別控除額_46, kessanData.Get不動産青色申告特別控除額());
                }
            }
        }
        #endregion
    }
}
