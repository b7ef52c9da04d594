/*
 * Writes maximum-width dummy content into a 申告書B medical-expense statement, changing header
 * fields, detail rows and totals in place. The number of rows to fill comes from 明細_totalDigits.
 * For the V7_0 statement type that number is doubled, and the statement also gets self-medication
 * and notification fields. Existing rows are overwritten, and missing rows up to that count are
 * appended. The shape of each appended row depends on the statement type and on whether its index
 * is even or odd. Every computed total ends up as the UNSInt constant except F.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Contract;

    /// <summary>
    /// DBイメージ送信用モデルに送る、医療費の明細書のダミー。
    /// </summary>
    [Serializable]
    public class 医療費の明細書_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// 申告書Bの医療費の明細書にダミー値を書き込む
        /// </summary>
        public void Get申告書B(申告書B_V2_0 data)
        {
            const int UNSInt = -12345678;

            // 明細の行数を取得する。
            申告書BIryouhi bIryouhi = data.Iryouhi;
            // Existing rows beyond this count are left untouched.
            int headerOrFooterLength = bIryouhi.明細_totalDigits;

            bIryouhi.名前.Value = DummyMaxFullString(20);

            // 年分は2桁
            bIryouhi.年分 = DummyMaxDecimal(2);

            // Only the V7_0 branch sets the self-medication flag to true and fills the
            // notification fields; the address lines are filled in both branches.
            if (bIryouhi is 申告書BIryouhi_V7_0)
            {
                // 明細の行数を2倍にする
                headerOrFooterLength *= 2;

                var bIryouhiV7_0 = bIryouhi.AsV70();
                bIryouhiV7_0.セルフメディケーション税制の適用を受ける = true;
                bIryouhiV7_0.取組内容 = DummyMaxFullString(6);
                bIryouhiV7_0.発行者名 = DummyMaxFullString(30);
                bIryouhiV7_0.医療費通知_額 = DummyMaxDecimal(9);
                bIryouhiV7_0.医療費通知_支払った額 = DummyMaxDecimal(9);
                bIryouhiV7_0.医療費通知_補填される金額 = DummyMaxDecimal(9);

                bIryouhi.住所_上段.Value = DummyMaxFullString(30);
                bIryouhi.住所_下段.Value = DummyMaxFullString(30);

            }
            else
            {
                bIryouhi.住所_上段.Value = DummyMaxFullString(30);
                bIryouhi.住所_下段.Value = DummyMaxFullString(30);
            }

            for (int i = 0; i < headerOrFooterLength; i++)
            {
                // Existing rows keep their type. On even indexes the two amounts get UNSInt, and
                // on odd indexes they get a 9-digit maximum.
                if (i < bIryouhi.明細.Count)
                {
                    bIryouhi.明細[i].医療を受けた人 = new B表氏名Type{Value = DummyMaxFullString(20)};
                    bIryouhi.明細[i].名称 = DummyMaxFullString(30);
                    bIryouhi.明細[i].治療内容 = DummyMaxFullString(20);
                    bIryouhi.明細[i].支払った医療費 = i % 2 == 0 ? UNSInt : DummyMaxDecimal(9);
                    bIryouhi.明細[i].左のうち生命保険や社会保険などで補てんされる金額 = i % 2 == 0 ? UNSInt : DummyMaxDecimal(9);
                }
                else
                {
                    申告書BIryouhi明細 meisai;
                    // data.Iryouhi is the same object as bIryouhi, so this repeats the earlier
                    // type check.
                    if (data.Iryouhi is 申告書BIryouhi_V7_0)
                    {
                        // New V7_0 rows alternate shapes. Even indexes get the 診療 category and a
                        // 60-character 治療内容 without a patient name. Odd indexes get the 繰上
                        // category and a patient name without 治療内容. Both set all four category
                        // flags and an Order equal to the index.
                        if (i % 2 == 0)
                        {
                            meisai = new 申告書BIryouhi明細_V7_0 {
                                Order = i.ToString(),
                                名称 = DummyMaxFullString(30),
                                治療内容 = DummyMaxFullString(60),
                                支払った医療費 = DummyMaxDecimal(9),
                                左のうち生命保険や社会保険などで補てんされる金額 = DummyMaxDecimal(9),
                                医療費の区分 = 医療控除区分.診療,
                                医療費の区分_診療治療 = true,
                                医療費の区分_介護保険サービス = true,
                                医療費の区分_医薬品購入 = true,
                                医療費の区分_その他の医療費 = true
                            };
                        }
                        else
                        {
                            meisai = new 申告書BIryouhi明細_V7_0 {
                                Order = i.ToString(),
                                医療を受けた人 = new B表氏名Type{Value = DummyMaxFullString(20)},
                                名称 = DummyMaxFullString(30),
                                支払った医療費 = DummyMaxDecimal(9),
                                左のうち生命保険や社会保険などで補てんされる金額 = DummyMaxDecimal(9),
                                医療費の区分 = 医療控除区分.繰上,
                                医療費の区分_診療治療 = true,
                                医療費の区分_介護保険サービス = true,
                                医療費の区分_医薬品購入 = true,
                                医療費の区分_その他の医療費 = true
                            };
                        }
                    }
                    else
                    {
                        // Older-type rows also carry a relationship and an address, and they use
                        // the same even/odd rule for amounts as the overwrite branch.
                        meisai = new 申告書BIryouhi明細{
                            医療を受けた人 = new B表氏名Type{Value = DummyMaxFullString(20)},
                            続柄 = new 続柄Type{Value = DummyMaxFullString(6)},
                            住所 = DummyMaxFullString(30),
                            名称 = DummyMaxFullString(30),
                            治療内容 = DummyMaxFullString(20),
                            支払った医療費 = i % 2 == 0 ? UNSInt : DummyMaxDecimal(9),
                            左のうち生命保険や社会保険などで補てんされる金額 = i % 2 == 0 ? UNSInt : DummyMaxDecimal(9)
                        };
                    }
                    bIryouhi.明細.Add(meisai);
                }
            }

            // Every computed total is overwritten with UNSInt except F, which gets a 6-digit
            // maximum.
            bIryouhi.A_合計_支払った医療費 = UNSInt;
            bIryouhi.B_合計_左のうち生命保険や社会保険で補てんされる金額 = UNSInt;

            bIryouhi.A_支払った医療費 = UNSInt;
            bIryouhi.B_保険金などで補てんされる金額 = UNSInt;
            bIryouhi.C_差引金額 = UNSInt;
            // 総所得金額
            bIryouhi.D_所得金額の合計額 = UNSInt;
            bIryouhi.E_005D = UNSInt;
            bIryouhi.F_Eと10万円のいずれか少ないほうの金額 = DummyMaxDecimal(6);
            bIryouhi.G_医療費控除額 = UNSInt;
        }
    }

}
