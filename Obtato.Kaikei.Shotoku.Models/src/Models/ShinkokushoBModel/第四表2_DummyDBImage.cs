/*
 * Fills a 申告書B_V2_0 object's Shinkoku4Page2 section with generated dummy values. Get申告書B reads
 * that section once into s4 and then assigns its fields one by one. Most values come from
 * DummyMaxDecimal, DummyMaxString and DummyMaxFullString, which are inherited from
 * DummyDataGenerator; each call gets a numeric argument chosen per field group. One shared date
 * and one literal string are also used. Nothing is returned: the caller's object is changed in
 * place, and any values already in these fields are overwritten.
 */
using System;
using System.Xml.Serialization;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// The class declares no fields of its own, so the attribute concerns only state inherited from
    /// DummyDataGenerator.
    /// </summary>
    [Serializable]
    public class 第四表2_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// 申告書Bの第四表(二)にダミーデータを設定
        /// </summary>
        public void Get申告書B(申告書B_V2_0 data)
        {
            //
            // 第四表
            //
            申告書BShinkoku4Page2 s4 = data.Shinkoku4Page2;

            // This single value goes into all three 損害年月日 fields. Because DateTime is a value
            // type, each field holds its own copy.
            DateTime dummyDate = new DateTime(2018, 12, 31, 23, 59, 59); //日時;

            // An argument of 2 is used for this field and for the year and 青色/白色 fields of blocks
            // A, B and C.
            s4.年分 = DummyMaxDecimal(2);
            // This is a fixed literal rather than a generated value, so it does not depend on any
            // helper argument.
            s4.確定申請書 = "確定";
            s4.事業主番号 = DummyMaxString(8);
          
            // The helper argument differs by group: 10 here and for the disaster-loss amounts, 12
            // for the A/B/C loss blocks, and 13 or 14 for the closing totals.
            s4.青色申告者の損失の金額 = DummyMaxDecimal(10);
            s4.居住用財産に係る通算後譲渡損失の金額 = DummyMaxDecimal(10);
            s4.変動所得の損失額 = DummyMaxDecimal(10);

            // The text fields use the full-width generator with 20 for the asset kind and 12 for
            // the cause. The same six assignments are repeated for the 不動産 and 山林 groups below.
            s4.被災事業用資産の損失額_山林以外_営業等_資産の種類など = DummyMaxFullString(20);
            s4.被災事業用資産の損失額_山林以外_営業等_損害の原因 = DummyMaxFullString(12);
            s4.被災事業用資産の損失額_山林以外_営業等_損害年月日 = dummyDate;
            s4.被災事業用資産の損失額_山林以外_営業等_A損害金額 = DummyMaxDecimal(10);
            s4.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額 = DummyMaxDecimal(10);
            s4.被災事業用資産の損失額_山林以外_営業等_C差引損失額 = DummyMaxDecimal(10);

            s4.被災事業用資産の損失額_山林以外_不動産_資産の種類など = DummyMaxFullString(20);
            s4.被災事業用資産の損失額_山林以外_不動産_損害の原因 = DummyMaxFullString(12);
            s4.被災事業用資産の損失額_山林以外_不動産_損害年月日 = dummyDate;
            s4.被災事業用資産の損失額_山林以外_不動産_A損害金額 = DummyMaxDecimal(10);
            s4.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額 = DummyMaxDecimal(10);
            s4.被災事業用資産の損失額_山林以外_不動産_C差引損失額 = DummyMaxDecimal(10);
           
            s4.被災事業用資産の損失額_山林_資産の種類など = DummyMaxFullString(20);
            s4.被災事業用資産の損失額_山林_損害の原因 = DummyMaxFullString(12);
            s4.被災事業用資産の損失額_山林_損害年月日 = dummyDate;
            s4.被災事業用資産の損失額_山林_A損害金額 = DummyMaxDecimal(10);
            s4.被災事業用資産の損失額_山林_B補てんされる金額 = DummyMaxDecimal(10);
            s4.被災事業用資産の損失額_山林_C差引損失額 = DummyMaxDecimal(10);

            s4.山林所得に係る被災事業用資産の損失額 = DummyMaxDecimal(10);
            s4.山林以外の所得に係る被災事業用資産の損失額 = DummyMaxDecimal(10);

                  
            // Block A fills only the A前年分まで and B本年分 columns. Unlike blocks B and C, it has no
            // C翌年分以降 assignments.
            s4.A_3年前 = DummyMaxDecimal(2);
            
            s4.A_が青色の場合 = DummyMaxDecimal(2);
            s4.A_が白色の場合 = DummyMaxDecimal(2);

            s4.A_純損失_青色_山林以外_A前年分まで = DummyMaxDecimal(12);
            s4.A_純損失_青色_山林以外_B本年分 = DummyMaxDecimal(12);
                        
            s4.A_純損失_青色_山林_A前年分まで = DummyMaxDecimal(12);
            s4.A_純損失_青色_山林_B本年分 = DummyMaxDecimal(12);


            s4.A_純損失_白色_変動所得の損失_A前年分まで = DummyMaxDecimal(12);
            s4.A_純損失_白色_変動所得の損失_B本年分 = DummyMaxDecimal(12);
            s4.A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = DummyMaxDecimal(12);
            s4.A_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = DummyMaxDecimal(12);
            s4.A_純損失_白色_被災事業用資産の損失_山林_A前年分まで = DummyMaxDecimal(12);
            s4.A_純損失_白色_被災事業用資産の損失_山林_B本年分 = DummyMaxDecimal(12);



            s4.A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = DummyMaxDecimal(12);
            s4.A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = DummyMaxDecimal(12);
            s4.A_雑損失_A前年分まで = DummyMaxDecimal(12);
            s4.A_雑損失_B本年分 = DummyMaxDecimal(12);

            // Block B, like block C below, repeats one pattern: a year field, two 青色/白色 fields,
            // and then three columns for each loss category.
            s4.B_2年前 = DummyMaxDecimal(2);

            s4.B_青色の場合 = DummyMaxDecimal(2);
            s4.B_白色の場合 = DummyMaxDecimal(2);

            s4.B_純損失_青色_山林以外_A前年分まで = DummyMaxDecimal(12);
            s4.B_純損失_青色_山林以外_B本年分 = DummyMaxDecimal(12);
            s4.B_純損失_青色_山林以外_C翌年分以降 = DummyMaxDecimal(12);
            s4.B_純損失_青色_山林_A前年分まで = DummyMaxDecimal(12);
            s4.B_純損失_青色_山林_B本年分 = DummyMaxDecimal(12);
            s4.B_純損失_青色_山林_C翌年分以降 = DummyMaxDecimal(12);
            s4.B_純損失_白色_変動所得の損失_A前年分まで = DummyMaxDecimal(12);
            s4.B_純損失_白色_変動所得の損失_B本年分 = DummyMaxDecimal(12);
            s4.B_純損失_白色_変動所得の損失_C翌年分以降 = DummyMaxDecimal(12);
            s4.B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = DummyMaxDecimal(12);
            s4.B_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = DummyMaxDecimal(12);
            s4.B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = DummyMaxDecimal(12);
            s4.B_純損失_白色_被災事業用資産の損失_山林_A前年分まで = DummyMaxDecimal(12);
            s4.B_純損失_白色_被災事業用資産の損失_山林_B本年分 = DummyMaxDecimal(12);
            s4.B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = DummyMaxDecimal(12);
            s4.B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = DummyMaxDecimal(12);
            s4.B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = DummyMaxDecimal(12);
            s4.B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = DummyMaxDecimal(12);
            s4.B_雑損失_A前年分まで = DummyMaxDecimal(12);
            s4.B_雑損失_B本年分 = DummyMaxDecimal(12);
            s4.B_雑損失_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_前年 = DummyMaxDecimal(2);

            s4.C_が青色の場合 = DummyMaxDecimal(2);
            s4.C_が白色の場合 = DummyMaxDecimal(2);


            s4.C_純損失_青色_山林以外_A前年分まで = DummyMaxDecimal(12);
            s4.C_純損失_青色_山林以外_B本年分 = DummyMaxDecimal(12);
            s4.C_純損失_青色_山林以外_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_純損失_青色_山林_A前年分まで = DummyMaxDecimal(12);
            s4.C_純損失_青色_山林_B本年分 = DummyMaxDecimal(12);
            s4.C_純損失_青色_山林_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_純損失_白色_変動所得の損失_A前年分まで = DummyMaxDecimal(12);
            s4.C_純損失_白色_変動所得の損失_B本年分 = DummyMaxDecimal(12);
            s4.C_純損失_白色_変動所得の損失_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = DummyMaxDecimal(12);
            s4.C_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = DummyMaxDecimal(12);
            s4.C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_純損失_白色_被災事業用資産の損失_山林_A前年分まで = DummyMaxDecimal(12);
            s4.C_純損失_白色_被災事業用資産の損失_山林_B本年分 = DummyMaxDecimal(12);
            s4.C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = DummyMaxDecimal(12);
            s4.C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = DummyMaxDecimal(12);
            s4.C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = DummyMaxDecimal(12);
            s4.C_雑損失_A前年分まで = DummyMaxDecimal(12);
            s4.C_雑損失_B本年分 = DummyMaxDecimal(12);
            s4.C_雑損失_C翌年分以降 = DummyMaxDecimal(12);
            // The closing fields use 13 or 14 as the argument, except 翌年以降に繰り越される本年分の雑損失の金額, which
            // uses 10.
            s4.本年分の株式等に係る譲渡所得等から差し引く損失額 = DummyMaxDecimal(13);
            s4.本年分の上場株式等に係る配当所得から差し引く損失額 = DummyMaxDecimal(13);
            s4.本年分の先物取引に係る所得から差し引く損失額 = DummyMaxDecimal(13);
            s4.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額 = DummyMaxDecimal(14);
            s4.翌年以降に繰り越される本年分の雑損失の金額 = DummyMaxDecimal(10);
            s4.翌年以降に繰り越される株式等に係る譲渡損失の金額 = DummyMaxDecimal(14);
            s4.翌年以降に繰り越される先物取引に係る損失の金額 = DummyMaxDecimal(14);





        }//申告書Bメソッド完了
    }
}
