/*
 * Fills every item of sheet three (第三表) of 申告書B with generated dummy values from the inherited
 * DummyDataGenerator helpers. Each call passes a count chosen per field, and the counts are not
 * uniform: most amounts take 12, while stock, dividend and futures fields take 13 to 15. Repeated
 * rows are filled in fixed-size loops. Version-specific items are set only when the sheet object
 * matches 申告書BShinkoku3_V4_0, _V8_0 or _V11, and each check runs on its own. Most items are set
 * through .Value or plain assignment. The lower-row text of the transfer rows is a fixed formatted
 * string instead.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    #region 第三表
    /// <summary>
    /// 第三表
    /// </summary>
    [Serializable]
    public class 第三表_DummyDBImage : DummyDataGenerator
    {
        #region メソッド
        /// <summary>
        /// 外部データクラスから、申告書Bの記載項目 第三表に
        /// 値コピーを行います
        /// </summary>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // 第三表
            申告書BShinkoku3 shinkoku3 = data.Shinkoku3;

            shinkoku3.年分 = this.DummyMaxDecimal(2);

            shinkoku3.屋号.Value = this.DummyMaxFullString(30); // 屋号

            shinkoku3.住所_上段.Value = this.DummyMaxFullString(30); // 住所
            shinkoku3.住所_下段.Value = this.DummyMaxFullString(30);
            shinkoku3.フリガナ.Value = this.DummyMaxString(20);  // 氏名 仮名
            shinkoku3.氏名.Value = this.DummyMaxFullString(20);  // 氏名 漢字

            shinkoku3.事業主番号 = this.DummyMaxString(8);

            for (int i = 0; i < 3; i++)
            {
                // Casting i+1 gives the three rows the 所措法区分 values 1, 2 and 3 in order. This loop
                // expects the 特例適用条文 array to hold at least three entries.
                shinkoku3.特例適用条文[i].特例適用条文_所措法区分 = (申告書BShinkoku3特例適用条文特例適用条文_所措法区分)(i + 1);
                shinkoku3.特例適用条文[i].特例適用条文_条_条名 = this.DummyMaxDecimal(3);
                shinkoku3.特例適用条文[i].特例適用条文_条_枝番号1 = this.DummyMaxDecimal(2);
                shinkoku3.特例適用条文[i].特例適用条文_条_枝番号2 = this.DummyMaxDecimal(1);
                shinkoku3.特例適用条文[i].特例適用条文_項 = this.DummyMaxDecimal(1);
                shinkoku3.特例適用条文[i].特例適用条文_号 = this.DummyMaxDecimal(1);
            }

            shinkoku3.シ収入金額_分離課税_短期譲渡_一般分 = this.DummyMaxDecimal(12);
            shinkoku3.ス収入金額_分離課税_短期譲渡_軽減分 = this.DummyMaxDecimal(12);
            shinkoku3.セ収入金額_分離課税_長期譲渡_一般分 = this.DummyMaxDecimal(12);
            shinkoku3.ソ収入金額_分離課税_長期譲渡_特定分 = this.DummyMaxDecimal(12);
            shinkoku3.タ収入金額_分離課税_長期譲渡_軽課分 = this.DummyMaxDecimal(12);
            shinkoku3.チ収入金額_分離課税_株式等の譲渡_未公開分 = this.DummyMaxDecimal(13);
            // The listed-stock income amount gets 14, and its 所得金額 at the same position further
            // down gets 15.
            shinkoku3.ツ収入金額_分離課税_株式等の譲渡_上場分 = this.DummyMaxDecimal(14);
            shinkoku3.テ収入金額_分離課税_上場株式等の配当 = this.DummyMaxDecimal(13);
            shinkoku3.ト収入金額_分離課税_先物取引 = this.DummyMaxDecimal(13);
            shinkoku3.ナ収入金額_山林 = this.DummyMaxDecimal(12);
            shinkoku3.ニ収入金額_退職 = this.DummyMaxDecimal(12);

            shinkoku3.所得金額_分離課税_短期譲渡_一般分 = this.DummyMaxDecimal(12);
            shinkoku3.所得金額_分離課税_短期譲渡_軽減分 = this.DummyMaxDecimal(12);
            shinkoku3.所得金額_分離課税_長期譲渡_一般分 = this.DummyMaxDecimal(12);
            shinkoku3.所得金額_分離課税_長期譲渡_特定分 = this.DummyMaxDecimal(12);
            shinkoku3.所得金額_分離課税_長期譲渡_軽課分 = this.DummyMaxDecimal(12);
            shinkoku3.所得金額_分離課税_株式等の譲渡_未公開分 = this.DummyMaxDecimal(13);
            shinkoku3.所得金額_分離課税_株式等の譲渡_上場分 = this.DummyMaxDecimal(15);
            shinkoku3.所得金額_分離課税_上場株式等の配当 = this.DummyMaxDecimal(13);
            shinkoku3.所得金額_分離課税_先物取引 = this.DummyMaxDecimal(13);
            shinkoku3.所得金額_山林 = this.DummyMaxDecimal(12);
            shinkoku3.所得金額_退職 = this.DummyMaxDecimal(12);

            shinkoku3.税金の計算_総合課税の合計額 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_所得から差し引かれる金額 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_課税される所得金額_対応分_65 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_課税される所得金額_対応分_66 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_課税される所得金額_対応分_67 = this.DummyMaxDecimal(12);
            // Item 68 takes 14 and item 69 takes 13, while the other items from 65 to 72 take 12.
            shinkoku3.税金の計算_課税される所得金額_対応分_68 = this.DummyMaxDecimal(14);
            shinkoku3.税金の計算_課税される所得金額_対応分_69 = this.DummyMaxDecimal(13);
            shinkoku3.税金の計算_課税される所得金額_対応分_70 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_課税される所得金額_対応分_71 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_課税される所得金額_対応分_72 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_73 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_74 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_75 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_76 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_77 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_78 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_79 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_税額_対応分_80 = this.DummyMaxDecimal(12);
            shinkoku3.税金の計算_からまでの合計 = this.DummyMaxDecimal(12);

            // 通算対象外
            shinkoku3.その他_株式等_本年分のから差し引く繰越損失額 = this.DummyMaxDecimal(13);
            shinkoku3.その他_株式等_翌年以降に繰り越される損失の金額 = this.DummyMaxDecimal(14);
            shinkoku3.その他_配当_本年分のから差し引く繰越損失額 = this.DummyMaxDecimal(13);
            shinkoku3.その他_先物取引_本年分のから差し引く繰越損失額 = this.DummyMaxDecimal(13);
            shinkoku3.その他_先物取引_翌年以降に繰り越される損失の金額 = this.DummyMaxDecimal(14);

            // Fills two transfer-income rows. The array must hold at least two entries.
            for (int i = 0; i < 2; i++)
            {
                int ticks = Environment.TickCount;
                // The seed is the current Environment.TickCount. The post-increment changes only
                // the local variable after its value has been passed, and a new Random is built on
                // each iteration.
                Random rnd = new Random(ticks++);
                // Next(1, 7) returns a value from 1 to 6 inclusive, and that value is cast
                // directly to the 区分 enum.
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_区分 = (申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分)rnd.Next(1, 7);
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所.Value = this.DummyMaxFullString(40);
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_必要経費 = this.DummyMaxDecimal(10);
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_差引金額 = this.DummyMaxDecimal(11);
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値 = this.DummyMaxDecimal(11);
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_特別控除額 = this.DummyMaxDecimal(10);
                // This is fixed text, "(△99,999,999)", with the triangle sign inside parentheses.
                // It is not produced by the generator.
                shinkoku3.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_差引金額_下段 = string.Format("(△{0})", "99,999,999");
            }
            shinkoku3.分離課税の上場株式等の配当所得に関する事項_住所.Value = this.DummyMaxFullString(40);

            // 横計
            shinkoku3.分離課税の短期_長期譲渡所得に関する事項_合計 = this.DummyMaxDecimal(10);
            shinkoku3.分離課税の上場株式等の配当所得に関する事項_収入金額 = this.DummyMaxDecimal(9);
            shinkoku3.分離課税の上場株式等の配当所得に関する事項_負債の利子 = this.DummyMaxDecimal(9);
            shinkoku3.分離課税の上場株式等の配当所得に関する事項_差引金額 = this.DummyMaxDecimal(10);

            shinkoku3.退職所得に関する事項_所得の生ずる場所_住所.Value = this.DummyMaxFullString(40);
            shinkoku3.退職所得に関する事項_退職所得控除額 = this.DummyMaxDecimal(9);

            // The 退職所得 income and 特定 deduction items are only set when the sheet is a V4_0
            // instance, reached through AsV40().
            if (shinkoku3 is 申告書BShinkoku3_V4_0)
            {
                申告書BShinkoku3_V4_0 v4 = shinkoku3.AsV40();
                v4.退職所得に関する事項_収入金額 = this.DummyMaxDecimal(9);
                v4.退職所得に関する事項_収入金額_特定 = this.DummyMaxDecimal(9);
                v4.退職所得に関する事項_退職所得控除額_特定 = this.DummyMaxDecimal(9);
            }

            // The special-deduction total and the withholding-tax total for listed stock are
            // filled only when the object is a V8_0 instance.
            if (shinkoku3 is 申告書BShinkoku3_V8_0)
            {
                申告書BShinkoku3_V8_0 v8 = shinkoku3.AsV80();
                v8.分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額 = this.DummyMaxDecimal(10);
                v8.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額 = this.DummyMaxDecimal(13);
            }

            // The short-term (短期) retirement income and deduction items are set only for V11
            // instances. This check is independent of the two above, so an object that matches
            // more than one type gets every matching block.
            if (shinkoku3 is 申告書BShinkoku3_V11)
            {
                申告書BShinkoku3_V11 v11 = shinkoku3.AsV110();
                v11.退職所得に関する事項_収入金額_短期 = this.DummyMaxDecimal(9);
                v11.退職所得に関する事項_退職所得控除額_短期 = this.DummyMaxDecimal(9);
            }
        }
        #endregion
    }
    #endregion
}
