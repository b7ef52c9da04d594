/*
 * Fills a 申告書B_V2_0 object in place with generated values for the page-one fields and the
 * 損益の通算の計算書 section that relate to 損益通算. Nothing is read back or returned, and each assignment
 * overwrites what the object held. Amounts come from the inherited DummyMaxDecimal with a
 * per-group argument, flags from DummyBoolean, the name from DummyMaxFullString, and the year from
 * a fixed local. The caller must pass an object whose Page1, 損益の通算の計算書 and their nested groups
 * already exist, because they are dereferenced without checks.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// <para>概　　要：損益通算ダミーDB作成クラス</para>
    /// </summary>
    public class 損益通算_DummyDBImage : DummyDataGenerator
    {
        #region パブリック メソッド
        /// <summary>
        /// <para>概　　要：損益通算ダミーDB作成メソッド</para>
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // This fixed value goes to 損益の通算の計算書.年分 near the end; it is not derived from the
            // input.
            int tmpYear = 99;
            // p1 and data.Page1 are the same object, so the later assignments made through
            // data.Page1 land on this same instance.
            申告書BPage1 p1 = data.Page1;
            // Each page-one income field is filled twice, once for its _通算前 value and once for its
            // value after 通算, by separate calls, so no relation between the two is built in.
            p1.収入金額等.総合譲渡_短期_ケ_通算前 = this.DummyMaxDecimal(11);
            p1.収入金額等.総合譲渡_短期_ケ = this.DummyMaxDecimal(11);
            p1.収入金額等.総合譲渡_長期_コ_通算前 = this.DummyMaxDecimal(11);
            p1.収入金額等.総合譲渡_長期_コ = this.DummyMaxDecimal(11);
            p1.収入金額等.一時_サ_通算前 = this.DummyMaxDecimal(10);
            p1.収入金額等.一時_サ = this.DummyMaxDecimal(10);
            // The _編集 flag and its amount are generated separately, so a flag can be false while
            // the amount is still filled.
            p1.所得金額.総合譲渡_一時_08_編集 = this.DummyBoolean();
            p1.所得金額.総合譲渡_一時_08 = this.DummyMaxDecimal(10);
            p1.所得金額.本年中の所得金額 = this.DummyMaxDecimal(10);
            p1.所得金額.合計_09_編集 = this.DummyBoolean();
            p1.所得金額.合計_09 = this.DummyMaxDecimal(10);
            // 氏名 is set through its Value property, so the 氏名 wrapper must already exist on the
            // section.
            data.損益の通算の計算書.氏名.Value = this.DummyMaxFullString(20);
            // Every amount in 損益の通算の計算書 uses the argument 12, while page one uses 11 or 10.
            data.損益の通算の計算書.経常所得.経常所得 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.差引金額.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.通算後.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.特別控除額.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.差引金額.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.通算後.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.特別控除額.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.通算後.一時 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.特別控除額.一時 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.譲渡等通算後.一時 = this.DummyMaxDecimal(12);
            // The 損益通算 stages (通算前, 第1次, 第2次, 第3次, 所得金額) are filled independently, so the values
            // do not form a consistent step-by-step 通算 calculation.
            data.損益の通算の計算書.損益通算.通算前.経常所得 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.通算前.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.通算前.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.通算前.一時 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第1次.経常所得 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第1次.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第1次.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第1次.一時 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.経常所得 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.一時 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.経常所得 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.長期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.一時 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.経常所得 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.短期_総合 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.計算処理_01 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.合計額 = this.DummyMaxDecimal(12);
            // These page-one 通算前後の差額 flags are set apart from the amounts they relate to; because
            // no assignment reads another field, their place in the order has no effect.
            data.Page1.収入金額等.総合譲渡_短期_ケ_通算前後の差額 = this.DummyBoolean();
            data.Page1.収入金額等.総合譲渡_長期_コ_通算前後の差額 = this.DummyBoolean();
            data.Page1.収入金額等.一時_サ_通算前後の差額 = this.DummyBoolean();
            // Whether 損益通算 is needed is generated like any other flag, so it does not match the
            // amounts filled above.
            data.損益の通算の計算書.損益通算の要不要 = this.DummyBoolean();
            data.損益の通算の計算書.年分 = tmpYear;
            // The 長期_分離 column is filled at every stage except 所得金額 in this block's first rows. 山林
            // is filled from 第1次 on and 退職 from 第2次 on, so these fields get values at only those
            // stages.
            data.損益の通算の計算書.譲渡等.差引金額.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.通算後.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.通算前.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第1次.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第1次.山林 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.山林 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第2次.退職 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.山林 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.第3次.退職 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.長期_分離 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.山林 = this.DummyMaxDecimal(12);
            data.損益の通算の計算書.損益通算.所得金額.退職 = this.DummyMaxDecimal(12);
        }
        #endregion
    }
}
