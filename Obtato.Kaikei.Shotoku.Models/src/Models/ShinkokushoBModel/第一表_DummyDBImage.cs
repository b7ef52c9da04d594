/*
 * Fills the header fields of a 申告書B and many of its page-1 fields in place. Each value comes from
 * a helper inherited from DummyDataGenerator or from a fixed enum cast. Page-1 fields are reached
 * through versioned views of the same page object, such as AsV100, AsV40 and AsV130, and edit
 * flags are set next to the values they govern. One DateTime is shared by every date field written
 * here.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    [Serializable]
    public class 第一表_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// Mutates data and returns nothing; data must be non-null because Page1 is read at once.
        /// </summary>
        public void Get申告書B(申告書B data)
        {
            var page1 = data.Page1.AsV110();
            // The same instant goes into the submission date, both ends of the accounting period
            // and the date of birth, so those fields always match.
            DateTime nenmatsu = new DateTime(2018, 12, 31, 23, 59, 59);

            #region 申告書基本部分
            // The display flag is set to true here, the same value 所得から差し引かれる金額の表示_第一表_Model
            // writes.
            page1.種類 = null;
            page1.所得から差し引かれる金額_表示 = true;
            page1.税務署長 = DummyMaxFullString(12);
            data.提出年月日 = nenmatsu;
            // Arguments written as differences, such as 7-5, are constant integer expressions, so
            // this call receives 2.
            data.年分 = DummyMaxDecimal(7-5);
            data.会計期間_自 = nenmatsu;
            data.会計期間_至 = nenmatsu;
            // Enum values are chosen by casting integers, so the member each one names depends on
            // the enum's declaration; an integer with no matching member still casts without
            // error.
            data.科目体系 = (申告書B科目体系)1;
            data.申告区分 = (申告書B申告区分)0;
            data.不動産科目使用 = DummyBoolean();

            //〒
            page1.郵便番号_郵便区番号 = DummyMaxString(3);
            page1.郵便番号_町域番号 = DummyMaxString(4);

            //▸納税地
            page1.納税地.種別 = (申告書BPage1納税地種別)2;
            // Address and name text goes through the Value property of each field object rather
            // than replacing the object itself.
            page1.納税地.事務所所在地_上段.Value = DummyMaxFullString(30);
            page1.納税地.事務所所在地_下段.Value = DummyMaxFullString(30);

            //▸住所
            page1.住所_上段.Value = DummyMaxFullString(30);
            page1.住所_下段.Value = DummyMaxFullString(30);

            //▸令和XX年１月１日の住所
            page1.平成XX年1月1日の住所 = DummyMaxDecimal(2);
            page1.平成XX年1月1日の住所_編集 = DummyBoolean();
            page1.平成XX年1月1日の住所_上段.Value = DummyMaxFullString(30);
            page1.平成XX年1月1日の住所_下段.Value = DummyMaxFullString(30);

            //▸氏名・生年月日・性別
            page1.フリガナ.Value = DummyMaxString(20);
            page1.氏名.Value = DummyMaxFullString(20);
            page1.性別 = (申告書BPage1性別)1;
            page1.職業.Value= DummyMaxFullString(20);
            page1.屋号.Value= DummyMaxFullString(30);
            page1.世帯主氏名.Value = DummyMaxFullString(20);
            page1.続柄.Value = DummyMaxFullString(8);
            page1.生年月日 = nenmatsu;

            //▸電話番号
            page1.電話番号種別 = (申告書BPage1電話番号種別)1;
            page1.電話番号_市外局番.Value = DummyMaxString(6);
            page1.電話番号_市内局番.Value = DummyMaxString(4);
            page1.電話番号_加入者番号.Value = DummyMaxString(4);

            //▸事業所番号
            page1.事業主番号 = DummyMaxString(8);

            //▸翌年以降送付不要
            page1.翌年以降送付不要 = DummyBoolean();
            page1.振替継続希望 = DummyBoolean();

            //▸収入金額等
            page1.収入金額等.AsV100().事業_営業等_区分_編集 = DummyBoolean();
            page1.収入金額等.AsV100().事業_営業等_区分 = DummyMaxDecimal(7-6);
            page1.収入金額等.事業_営業等_ア_編集 = DummyBoolean();
            page1.収入金額等.事業_営業等_ア = DummyMaxDecimal(12);
            page1.収入金額等.AsV100().事業_農業_区分_編集 = DummyBoolean();
            page1.収入金額等.AsV100().事業_農業_区分 = DummyMaxDecimal(7-6);
            page1.収入金額等.事業_農業_イ_編集 = DummyBoolean();
            page1.収入金額等.事業_農業_イ = DummyMaxDecimal(12);
            page1.収入金額等.AsV100().不動産_区分1 = DummyMaxDecimal(7-6);
            page1.収入金額等.AsV100().不動産_区分2_編集 = DummyBoolean();
            page1.収入金額等.AsV100().不動産_区分2 = DummyMaxDecimal(7-6);
            page1.収入金額等.AsV90().給与_区分 = DummyMaxDecimal(7-6);
            page1.収入金額等.給与_カ = DummyMaxDecimal(9);
            
            #endregion

            #region 所得金額

            page1.所得金額.事業_営業等_01_編集 = DummyBoolean();
            page1.所得金額.事業_営業等_01 = DummyMaxDecimal(12);
            page1.所得金額.事業_農業_02_編集 = DummyBoolean();
            page1.所得金額.事業_農業_02 = DummyMaxDecimal(12);
            page1.所得金額.利子_04 = DummyMaxDecimal(9);
            page1.所得金額.AsV40().給与_区分 = DummyMaxDecimal(7-4);
            page1.所得金額.給与_06 = DummyMaxDecimal(9);

            #endregion            

            #region 所得金額から差し引かれる金額

            page1.差引金額.AsV80().小計 = DummyMaxDecimal(7);
            // The negation gives this edit flag the opposite of what DummyBoolean returns for this
            // call.
            page1.差引金額.AsV80().小計_編集 = !DummyBoolean();

            #endregion

            #region 税金の計算

            page1.税金の計算.課税対象所得金額_26_編集 = DummyBoolean();
            page1.税金の計算.課税対象所得金額_26 = DummyMaxDecimal(12);
            page1.税金の計算.上の26に対する租税_27_編集 = DummyBoolean();
            page1.税金の計算.上の26に対する租税_27 = DummyMaxDecimal(12);
            page1.税金の計算.配当控除_28_編集 = DummyBoolean();
            page1.税金の計算.配当控除_28 = DummyMaxDecimal(9);

            page1.税金の計算.税額控除_名称_29.Value = DummyMaxFullString(20);
            page1.税金の計算.税額控除_区分_29 = DummyMaxDecimal(7-6);
            page1.税金の計算.税額控除_金額_29 = DummyMaxDecimal(9);

            page1.税金の計算.AsV20().住宅借入金等特別控除区分 = DummyMaxDecimal(7-6);
            page1.税金の計算.AsV90().住宅借入金等特別控除区分2 = DummyMaxDecimal(7-6);
            page1.税金の計算.住宅借入金等特別控除_30 = DummyMaxDecimal(12);
            page1.税金の計算.政党等寄附金特別控除_31 = DummyMaxDecimal(9);
            page1.税金の計算.住宅耐震改修特別控除等_区分 = DummyMaxDecimal(7-6);
            page1.税金の計算.住宅耐震改修特別控除等_金額 = DummyMaxDecimal(9);
            page1.税金の計算.AsV40().災害減免額 = DummyMaxDecimal(12);
            page1.税金の計算.AsV40().再差引所得税額 = DummyMaxDecimal(12);
            // These special-credit fields and 再々差引所得税額 are written through the AsV130 view, while
            // the neighbouring tax fields use AsV40.
            page1.税金の計算.AsV130().令和6年分特別税額控除_人数 = DummyMaxDecimal(7 - 5);
            page1.税金の計算.AsV130().令和6年分特別税額控除_人数_編集 = DummyBoolean();
            page1.税金の計算.AsV130().令和6年分特別税額控除_金額 = DummyMaxDecimal(12);
            page1.税金の計算.AsV130().再々差引所得税額 = DummyMaxDecimal(12);
            page1.税金の計算.AsV40().復興特別所得税額 = DummyMaxDecimal(12);
            page1.税金の計算.AsV40().所得税及び復興特別所得税の額 = DummyMaxDecimal(12);
            page1.税金の計算.AsV40().外国税額控除_区分 = DummyMaxDecimal(7-6);
            page1.税金の計算.AsV40().外国税額控除_金額 = DummyMaxDecimal(9);
            page1.税金の計算.予定納税額_41 = DummyMaxDecimal(12);

            #endregion

            #region その他

            page1.その他.AsV90().公的年金等以外の合計所得金額 = DummyMaxDecimal(9);
            // 配偶者の合計所得金額Model replaces field 44 whenever it runs, and sets it to null when the
            // spouse special deduction is not positive.
            page1.その他.配偶者合計所得金額_44 = DummyMaxDecimal(9);
            page1.その他.青色申告特別控除額_46 = DummyMaxDecimal(6);
            page1.その他.雑所得等の源泉徴収合計額_47 = DummyMaxDecimal(9);
            page1.その他.未納付の源泉徴収税額_48 = DummyMaxDecimal(9);
            // 損失額の転記_第一表_Model overwrites field 49 without checking any flag, so this value does
            // not survive that model.
            page1.その他.本年分差引繰越損失額_49 = DummyMaxDecimal(14);
            // When 空欄項目Model runs, each of these three values is set to null if its paired edit
            // flag is false.
            page1.その他.平均課税対象金額_50_編集 = DummyBoolean();
            page1.その他.平均課税対象金額_50 = DummyMaxDecimal(9);
            page1.その他.変動臨時所得金額_区分_編集 = DummyBoolean();
            page1.その他.変動臨時所得金額_区分 = DummyMaxDecimal(7-6);
            page1.その他.変動臨時所得金額_金額_編集 = DummyBoolean();
            page1.その他.変動臨時所得金額_金額 = DummyMaxDecimal(9);

            #endregion

            #region 還付される税金の受取場所等

            page1.銀行名 = DummyMaxFullString(16);
            page1.銀行区分 = (申告書BPage1銀行区分)0;
            page1.本支店名 = DummyMaxFullString(16);
            page1.本支店区分 = (申告書BPage1本支店区分)0;
            page1.郵便局名 = DummyMaxFullString(16);
                    
            // The deposit-type text is filled even though 預金種類 is set by an enum cast, so both
            // fields carry values at once.
            page1.預金種類 = (申告書BPage1預金種類)0;
            page1.預金種類_その他 = DummyMaxFullString(6);
            page1.口座記号番号 = DummyMaxString(14);

            #endregion

            #region 欄外

            page1.第30条_書面届出有 = DummyBoolean();
            page1.第33条_書面届出有 = DummyBoolean();

            // The tax accountant's phone number is split into three parts, each filled separately
            // like the main telephone number.
            page1.税理士_氏名.Value = DummyMaxFullString(20);
            page1.税理士_市外局番.Value = DummyMaxString(6);
            page1.税理士_市内局番.Value = DummyMaxString(4);
            page1.税理士_加入者番号.Value = DummyMaxString(4);
            #endregion
        }
    }
}
