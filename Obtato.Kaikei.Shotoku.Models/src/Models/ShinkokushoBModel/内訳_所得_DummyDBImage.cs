/*
 * Fills a 申告書B instance with generated dummy values for the income fields of the breakdown screen:
 * first-page revenue and income lines, then each sliding-board section (real estate, dividends,
 * salary, miscellaneous, capital gains, occasional). Each value comes from the inherited
 * DummyMaxDecimal or DummyBoolean helpers. The integer passed to DummyMaxDecimal changes from
 * field to field: 12 for real-estate amounts, 9 or 10 for most others, and 1 or 3 for category
 * fields. The method only writes, so data.Page1 and data.申告書B_スライディングボード must already be non-null
 * objects. No value is derived from another, so totals need not agree with their parts.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 画面に渡すDatabaseイメージを作る施変決定シートダミー用クラス
    /// </summary>
    [Serializable]
    public class 内訳_所得_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// 申告書Bを取得する
        /// </summary>
        public void Get申告書B(申告書B data)
        {
            #region 第一表
            //第一表所得欄
            申告書BPage1 ichipyo = data.Page1;
            // Page1 gets the same miscellaneous and salary lines that the 雑所得 and 給与所得 models
            // write in their first-page transcription, so each of those fields holds a value.
            ichipyo.収入金額等.不動産_ウ = this.DummyMaxDecimal(12);
            ichipyo.収入金額等.配当_オ = this.DummyMaxDecimal(9);
            // Category fields reached through the AsV90/AsV100/AsV110 casts get a one-digit
            // argument, unlike the amount fields around them.
            ichipyo.収入金額等.AsV90().給与_区分 = this.DummyMaxDecimal(1);//@簡易版　給与収入 （年末調整年収ダイアログ）ダイアログ
            ichipyo.収入金額等.雑_公的年金等_キ = this.DummyMaxDecimal(9);
            ichipyo.収入金額等.AsV110().雑_業務_区分 = this.DummyMaxDecimal(1);
            ichipyo.収入金額等.AsV90().雑_業務 = this.DummyMaxDecimal(9);
            ichipyo.収入金額等.雑_その他_ク = this.DummyMaxDecimal(9);
            ichipyo.収入金額等.AsV100().雑_その他_区分 = this.DummyMaxDecimal(1);

            ichipyo.所得金額.不動産_03 = this.DummyMaxDecimal(12);
            // Each edit or mark flag gets a DummyBoolean next to the amount it belongs to.
            ichipyo.所得金額.不動産_03_マーク = this.DummyBoolean();
            ichipyo.所得金額.配当_05 = this.DummyMaxDecimal(10);
            ichipyo.所得金額.AsV90().雑_公的年金等 = this.DummyMaxDecimal(9);
            ichipyo.所得金額.AsV90().雑_業務 = this.DummyMaxDecimal(9);
            ichipyo.所得金額.AsV90().雑_その他 = this.DummyMaxDecimal(9);
            ichipyo.所得金額.雑_07 = this.DummyMaxDecimal(10);

            申告書B_スライディングボード dialog = data.申告書B_スライディングボード;

            //不動産所得
            dialog.不動産所得.収入金額 = this.DummyMaxDecimal(12);
            dialog.不動産所得.収入金額_編集 = this.DummyBoolean();
            dialog.不動産所得.所得金額 = this.DummyMaxDecimal(12);
            dialog.不動産所得.所得金額_編集 = this.DummyBoolean();
            dialog.不動産所得.負債利子額 = this.DummyMaxDecimal(12);
            dialog.不動産所得.負債利子額_編集 = this.DummyBoolean();
            dialog.不動産所得.差引所得金額 = this.DummyMaxDecimal(12);

            //配当所得
            dialog.配当所得.収入金額 = this.DummyMaxDecimal(9);//配当 収入金額
            dialog.配当所得.負債利子 = this.DummyMaxDecimal(9);//配当 負債利子
            dialog.配当所得.配当所得金額 = this.DummyMaxDecimal(9);//配当 差引金額

            //給与所得（年末調整年収）ダイアログ

            dialog.AsV90().給与所得の金額.給与等の収入金額 = this.DummyMaxDecimal(9);
            dialog.AsV90().給与所得の金額.給与所得控除後の金額 = this.DummyMaxDecimal(9);
            // 特定支出控除額_区分 is the only category field given 3 instead of 1. 給与所得_年金等計算後_Model copies
            // this field to the first page's 所得金額 給与_区分.
            dialog.AsV90().給与所得の金額.特定支出控除額_区分 = this.DummyMaxDecimal(3);
            dialog.AsV90().給与所得の金額.特定支出控除額 = this.DummyMaxDecimal(9);
            dialog.AsV90().給与所得の金額.特定支出控除後の給与所得金額 = this.DummyMaxDecimal(9);
            dialog.AsV90().給与所得の金額.所得金額調整控除額_子ども等 = this.DummyMaxDecimal(9);
            dialog.AsV90().給与所得の金額.所得金額調整控除額_年金等 = this.DummyMaxDecimal(9);
            dialog.AsV90().給与所得の金額.給与所得等の金額 = this.DummyMaxDecimal(9);

            //雑所得（年金）ダイアログ
            dialog.雑所得.雑所得の金額の計算.収入金額 = this.DummyMaxDecimal(9);
            dialog.雑所得.雑所得の金額の計算.雑所得 = this.DummyMaxDecimal(9);

            //雑所得（その他）ダイアログ
            dialog.雑所得.AsV90().業務の金額.AsV110().前々年分の収入金額 = 前々年分の収入金額区分.未青色申告または白色申告である;
            dialog.雑所得.AsV90().業務の金額.収入金額 = this.DummyMaxDecimal(9);
            dialog.雑所得.AsV90().業務の金額.必要経費 = this.DummyMaxDecimal(9);
            dialog.雑所得.AsV90().業務の金額.差引金額 = this.DummyMaxDecimal(10);

            dialog.雑所得.その他の雑所得の金額.収入金額 = this.DummyMaxDecimal(9);
            dialog.雑所得.その他の雑所得の金額.必要経費 = this.DummyMaxDecimal(9);
            dialog.雑所得.その他の雑所得の金額.差引金額 = this.DummyMaxDecimal(10);
            dialog.雑所得.その他の雑所得の金額.雑所得金額 = this.DummyMaxDecimal(10);
            dialog.雑所得.その他の雑所得の金額.AsV100().個人年金に係る収入がある = this.DummyBoolean();
            dialog.雑所得.その他の雑所得の金額.AsV100().暗号資産取引に係る収入がある = this.DummyBoolean();

            // Both the short-term and long-term capital-gain sides are filled, each with
            // before-netting and after-netting (通算前/通算後) pairs.
            dialog.譲渡所得.短期.収入金額 = this.DummyMaxDecimal(9);
            dialog.譲渡所得.短期.取得費等 = this.DummyMaxDecimal(9);
            dialog.譲渡所得.短期.差引金額_通算後 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.短期.差引金額_通算前 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.短期.特別控除額 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.短期.所得金額_通算後 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.短期.所得金額_通算前 = this.DummyMaxDecimal(10);

            dialog.譲渡所得.長期.収入金額 = this.DummyMaxDecimal(9);
            dialog.譲渡所得.長期.取得費等 = this.DummyMaxDecimal(9);
            dialog.譲渡所得.長期.差引金額_通算後 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.長期.差引金額_通算前 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.長期.特別控除額 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.長期.所得金額_通算後 = this.DummyMaxDecimal(10);
            dialog.譲渡所得.長期.所得金額_通算前 = this.DummyMaxDecimal(10);

            dialog.一時所得.収入金額 = this.DummyMaxDecimal(9);
            dialog.一時所得.必要経費 = this.DummyMaxDecimal(9);
            dialog.一時所得.差引金額 = this.DummyMaxDecimal(10);
            dialog.一時所得.特別控除額 = this.DummyMaxDecimal(10);
            dialog.一時所得.所得金額_通算後 = this.DummyMaxDecimal(10);
            dialog.一時所得.所得金額_通算前 = this.DummyMaxDecimal(10);

            #endregion
        }
    }
}
