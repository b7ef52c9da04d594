/*
 * Fills the first page of the stock-transfer income statement with generated placeholder values,
 * and keeps the provider selections on the second page in line with their free-text "other" names.
 * Get申告書B writes the header fields that all page versions share. It then writes version-specific
 * amount, bracketed-text and display-flag fields, chosen by the runtime type of data.JotoPage1.
 * SumUp runs two matching sync routines on each entry of the second page's provider list. Each
 * routine compares the current choice with a cache field and rewrites that cache at the end, so
 * its result depends on what the previous call left there.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    #region 追加仕様

    //★追加仕様ここから

    #region 没データ生成

    /// <summary>
    /// [株式等の譲渡所得等の計算明細書_第一表]
    /// </summary>
    [System.Serializable]
    public class 株式等の譲渡所得等の計算明細書_第一表_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// ダミーデータを作成
        /// </summary>
        /// <param name="data"></param>
        public void Get申告書B(Data.申告書B_V2_0 data)
        {
            #region SubmitPage1

            //no.1
            var Page1 = data.JotoPage1;
            // Each value comes from a DummyDataGenerator helper called with a width argument. The
            // helper kind (full string, plain string or decimal) and the width are chosen per
            // field here, for example 30 for each address line and 60 for the previous address.
            Page1.住所_上段.Value = this.DummyMaxFullString(30);
            Page1.住所_下段.Value = this.DummyMaxFullString(30);
            Page1.年分 = this.DummyMaxDecimal(2);	//1
            Page1.事業主番号 = this.DummyMaxString(8);	//2
            Page1.前住所.Value = this.DummyMaxFullString(60);	//3
            Page1.フリガナ.Value = this.DummyMaxString(20);	//4
            Page1.氏名.Value = this.DummyMaxFullString(20);	//5
            Page1.電話番号_市外局番.Value = this.DummyMaxString(6);	//6
            Page1.電話番号_市内局番.Value = this.DummyMaxString(4);	//7
            Page1.電話番号_加入者番号.Value = this.DummyMaxString(4);	//8
            Page1.職業.Value = this.DummyMaxFullString(20);	//9
            Page1.税理士_氏名.Value = this.DummyMaxFullString(20);	//10
            Page1.税理士_市外局番.Value = this.DummyMaxString(6);	//11
            Page1.税理士_市内局番.Value = this.DummyMaxString(4);	//12
            Page1.税理士_加入者番号.Value = this.DummyMaxString(4);	//13
            // The article fields take a decimal of width 2, while their branch-number fields take
            // a full string of width 6. The upper and lower rows use the same widths.
            Page1.特例適用条文上段_条文 = this.DummyMaxDecimal(2);	//16_1
            Page1.特例適用条文上段_枝番号 = this.DummyMaxFullString(6);	//16_2
            Page1.特例適用条文下段_条文 = this.DummyMaxDecimal(2);		//16_3
            Page1.特例適用条文下段_枝番号 = this.DummyMaxFullString(6);	//16_4

            // The V3_0 and V2_0 checks are separate if statements, not else-if. An object that
            // passes both type tests gets both sets of fields, and one that passes neither keeps
            // only the header values above.
            if (data.JotoPage1 is 申告書BJotoPage1_V3_0)
            {
                // AsV30 is called only after the type test. The version-specific fields are
                // written through this converted reference, while the shared header fields above
                // went through Page1.
                var Page1_V3_0 = data.JotoPage1.AsV30();

                // For the deemed transfer loss row, V3_0 fills the main figure and the outer
                // figure, sets the outer flag to true and builds the bracketed outer text. The
                // rows after it fill only an inner figure and its inner bracketed text.
                Page1_V3_0.特定管理株式等のみなし譲渡損失の金額_上場株式等_本書き = this.DummyMaxDecimal(12);
                Page1_V3_0.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き = this.DummyMaxDecimal(12);
                Page1_V3_0.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書きの有無 = true;
                // The bracketed text comes from its own helper call, not from the number assigned
                // on the line above, so the two are separate values. N0 formats with the current
                // culture's group separator and no decimals: 1234567 under a comma-grouping
                // culture becomes "1,234,567", then "(1,234,567)".
                Page1_V3_0.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.収入金額_譲渡_上場株式等_内書き = this.DummyMaxDecimal(12);
                Page1_V3_0.収入金額_譲渡_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.収入金額_その他_上場株式等_内書き = this.DummyMaxDecimal(12);
                Page1_V3_0.収入金額_その他_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.収入金額_小計_上場株式等_内書き = this.DummyMaxDecimal(13);
                Page1_V3_0.収入金額_小計_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V3_0.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き = this.DummyMaxDecimal(12);
                Page1_V3_0.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き = this.DummyMaxDecimal(12);
                Page1_V3_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き = this.DummyMaxDecimal(12);
                Page1_V3_0.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き = this.DummyMaxDecimal(14);
                Page1_V3_0.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(14)));
                Page1_V3_0.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き = this.DummyMaxDecimal(12);
                Page1_V3_0.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V3_0.差引金額_上場株式等_内書き = this.DummyMaxDecimal(13);
                Page1_V3_0.差引金額_上場株式等_内書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));

                // Of the three display flags, only the three-tier option is set to true; both
                // single-style flags are false.
                Page1_V3_0.上場株式等_外書きのみ表示の有無 = false;
                Page1_V3_0.上場株式等_内書きのみ表示の有無 = false;
                Page1_V3_0.上場株式等_3段表示の有無 = true;
            }
            if (data.JotoPage1 is 申告書BJotoPage1_V2_0)
            {
                // Most V2_0 rows follow one four-step pattern per column: main figure, outer
                // figure, outer flag set to true, then bracketed outer text, with one width for
                // all four steps. The deemed transfer loss row is filled only for the unlisted
                // column.
                var Page1_V2_0 = data.JotoPage1.AsV20();

                //（２）申告する上場株式の譲渡所得等の金額
                Page1_V2_0.収入金額_譲渡_未公開分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.収入金額_譲渡_未公開分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.収入金額_譲渡_未公開分_外書きの有無 = true;
                Page1_V2_0.収入金額_譲渡_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.収入金額_譲渡_上場分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.収入金額_譲渡_上場分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.収入金額_譲渡_上場分_外書きの有無 = true;
                Page1_V2_0.収入金額_譲渡_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.収入金額_その他_未公開分_本書き = this.DummyMaxDecimal(12);
                Page1_V2_0.収入金額_その他_未公開分_外書き = this.DummyMaxDecimal(12);
                Page1_V2_0.収入金額_その他_未公開分_外書きの有無 = true;
                Page1_V2_0.収入金額_その他_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V2_0.収入金額_その他_上場分_本書き = this.DummyMaxDecimal(12);
                Page1_V2_0.収入金額_その他_上場分_外書き = this.DummyMaxDecimal(12);
                Page1_V2_0.収入金額_その他_上場分_外書きの有無 = true;
                Page1_V2_0.収入金額_その他_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V2_0.収入金額_小計_未公開分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.収入金額_小計_未公開分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.収入金額_小計_未公開分_外書きの有無 = true;
                Page1_V2_0.収入金額_小計_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.収入金額_小計_上場分_本書き = this.DummyMaxDecimal(14);
                Page1_V2_0.収入金額_小計_上場分_外書き = this.DummyMaxDecimal(14);
                Page1_V2_0.収入金額_小計_上場分_外書きの有無 = true;
                Page1_V2_0.収入金額_小計_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(14)));

                //（３）申告する上場株式等の譲渡所得等の金額
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_未公開分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_上場分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_上場分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                // This name field is written through Page1 rather than Page1_V2_0. Because it sits
                // inside the V2_0 branch, it is filled only when the page passes the V2_0 type
                // test.
                Page1.必要経費又は譲渡に要した費用等_その他_名称 = this.DummyMaxFullString(20);	//7
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_未公開分_本書き = this.DummyMaxDecimal(12);
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_未公開分_外書き = this.DummyMaxDecimal(12);
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_上場分_本書き = this.DummyMaxDecimal(12);
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_上場分_外書き = this.DummyMaxDecimal(12);
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_未公開分_本書き = this.DummyMaxDecimal(14);
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_未公開分_外書き = this.DummyMaxDecimal(14);
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(14)));
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_上場分_本書き = this.DummyMaxDecimal(14);
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_上場分_外書き = this.DummyMaxDecimal(14);
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無 = true;
                Page1_V2_0.必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(14)));
                Page1_V2_0.特定管理株式等のみなし譲渡損失の金額_未公開分_本書き = this.DummyMaxDecimal(9);
                Page1_V2_0.特定管理株式等のみなし譲渡損失の金額_未公開分_外書き = this.DummyMaxDecimal(9);
                Page1_V2_0.特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無 = true;
                Page1_V2_0.特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(9)));
                Page1_V2_0.差引金額_未公開分_本書き = this.DummyMaxDecimal(15);
                Page1_V2_0.差引金額_未公開分_外書き = this.DummyMaxDecimal(15);
                Page1_V2_0.差引金額_未公開分_外書きの有無 = true;
                Page1_V2_0.差引金額_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(15)));
                Page1_V2_0.差引金額_上場分_本書き = this.DummyMaxDecimal(15);
                Page1_V2_0.差引金額_上場分_外書き = this.DummyMaxDecimal(15);
                Page1_V2_0.差引金額_上場分_外書きの有無 = true;
                Page1_V2_0.差引金額_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(15)));

                //（６）損益通算等をしてもなお控除しきれない上場株式等に係る譲渡損失の金額の計算
                Page1_V2_0.特定投資株式の取得に要した金額の控除_未公開分_本書き = this.DummyMaxDecimal(12);
                Page1_V2_0.特定投資株式の取得に要した金額の控除_未公開分_外書き = this.DummyMaxDecimal(12);
                Page1_V2_0.特定投資株式の取得に要した金額の控除_未公開分_外書きの有無 = true;
                Page1_V2_0.特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                Page1_V2_0.特定投資株式の取得に要した金額の控除_上場分_本書き = this.DummyMaxDecimal(12);
                Page1_V2_0.特定投資株式の取得に要した金額の控除_上場分_外書き = this.DummyMaxDecimal(12);
                Page1_V2_0.特定投資株式の取得に要した金額の控除_上場分_外書きの有無 = true;
                Page1_V2_0.特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(12)));
                // Widths can differ between the two columns of one row. Here income uses 13 for
                // the unlisted column and 15 for the listed one, and the loss rows below use 9 and
                // 13.
                Page1_V2_0.所得金額_未公開分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.所得金額_未公開分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.所得金額_未公開分_外書きの有無 = true;
                Page1_V2_0.所得金額_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.所得金額_上場分_本書き = this.DummyMaxDecimal(15);
                Page1_V2_0.所得金額_上場分_外書き = this.DummyMaxDecimal(15);
                Page1_V2_0.所得金額_上場分_外書きの有無 = true;
                Page1_V2_0.所得金額_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(15)));
                Page1_V2_0.損失の金額_未公開分_本書き = this.DummyMaxDecimal(9);
                Page1_V2_0.損失の金額_未公開分_外書き = this.DummyMaxDecimal(9);
                Page1_V2_0.損失の金額_未公開分_外書きの有無 = true;
                Page1_V2_0.損失の金額_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(9)));
                Page1_V2_0.損失の金額_上場分_本書き = this.DummyMaxDecimal(13);
                Page1_V2_0.損失の金額_上場分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.損失の金額_上場分_外書きの有無 = true;
                Page1_V2_0.損失の金額_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                // Like the name field above, this Page1 field is set only inside the V2_0 branch,
                // here with width 9.
                Page1.所得金額_上場分_特定権利行使株式分 = this.DummyMaxDecimal(9);

                //（７）繰越控除をしてもなお控除しきれない上場株式等に係る譲渡損失の金額
                Page1_V2_0.繰越控除後の所得金額_未公開分_本書き = this.DummyMaxDecimal(13);
                // After-carryforward income follows the same four-step pattern, with width 13 for
                // the unlisted column and 14 for the listed one.
                Page1_V2_0.繰越控除後の所得金額_未公開分_外書き = this.DummyMaxDecimal(13);
                Page1_V2_0.繰越控除後の所得金額_未公開分_外書きの有無 = true;
                Page1_V2_0.繰越控除後の所得金額_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(13)));
                Page1_V2_0.繰越控除後の所得金額_上場分_本書き = this.DummyMaxDecimal(14);
                Page1_V2_0.繰越控除後の所得金額_上場分_外書き = this.DummyMaxDecimal(14);
                Page1_V2_0.繰越控除後の所得金額_上場分_外書きの有無 = true;
                Page1_V2_0.繰越控除後の所得金額_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", this.DummyMaxDecimal(14)));
            }

            #endregion
        }
    }
    #endregion

    /// <summary>
    /// [取引先区分管理_株式等の譲渡所得等の計算明細書_第二表]
    /// </summary>
    /// <remarks>
    /// ※取引先区分のラジオボタンの状態を管理する
    /// </remarks>
    public class 取引先区分管理_株式等の譲渡所得等の計算明細書_第二表Model : ShinkokushoBSumUpModelBase
    {
        #region ShinkokushoBSumUpModelBase メンバ

        /// <summary>
        /// 取引先区分と"その他"の名称の管理処理.
        /// </summary>
        /// <param name="data">取引先区分や、取引先区分その他が存在する申告書Ｂ帳票データ</param>
        /// <param name="kessanData"></param>
        /// <returns></returns>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Each entry's 取引先 goes through both routines in turn. In the code shown they touch
            // separate fields, so their order does not change the result, and SumUp returns
            // NoError whatever they change.
            foreach (var item in data.JotoPage2.申告する特定口座の株式に係る譲渡所得等)
            {
                取引先区分と取引先区分その他を管理する(item.取引先);

                本支店名区分と本支店区分その他を管理する(item.取引先);
            }

            return SumupResult.NoError;
        }

        /// <summary>
        /// Keeps the category radio value and its "other" free text in agreement. 区分Cache is used
        /// to tell whether the category changed since the last call.
        /// </summary>
        private static void 取引先区分と取引先区分その他を管理する(Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先 item)
        {
            // The change check runs first so that picking a category other than その他 clears a
            // leftover name. Without it, the non-empty name test below would flip the choice
            // straight back to その他. Example: cache その他, text "X", then the user picks another
            // category: the text is cleared, the else branch runs and the new category stays.
            if (item.区分 != item.区分Cache)
            {
                // Switching to その他 itself does not clear the text, so an existing name survives
                // that change.
                if (item.区分 != Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.その他)
                    item.区分_その他 = string.Empty;
            }

            // A non-empty name forces the category to その他. Example: the category is unchanged and
            // the user has typed a name, so the selection moves to その他 to match the text.
            if (string.IsNullOrEmpty(item.区分_その他) == false)
            {
                item.区分 = Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.その他;
            }
            else
            {
                // A null name is turned into an empty string here. If その他 is selected with no
                // name, the category is reset to null, so その他 stays selected only while a name is
                // present.
                item.区分_その他 = string.Empty;
                if (item.区分 == Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.その他)
                    item.区分 = null;
            }

            // The cache is written after these adjustments, so the next call compares against the
            // value this call settled on, not the raw input.
            item.区分Cache = item.区分;
        }

        /// <summary>
        /// Applies the same rules as the category routine to the head/branch choice and its "other"
        /// name, with 本支店区分Cache as the stored previous value.
        /// </summary>
        private static void 本支店名区分と本支店区分その他を管理する(Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先 item)
        {
            // As with the category, the change check must come before the name test. Otherwise an
            // old name would override a newly picked head/branch choice.
            if (item.本支店区分 != item.本支店区分Cache)
            {
                if (item.本支店区分 != Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.その他)
                    item.本支店区分_その他 = string.Empty;
            }

            // Example: cache null, the user selects その他 with an empty name. The change check keeps
            // the empty text because the new value is その他, the else branch then sets 本支店区分 to
            // null, and the cache becomes null.
            if (string.IsNullOrEmpty(item.本支店区分_その他) == false)
            {
                item.本支店区分 = Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.その他;
            }
            else
            {
                // This clears a null name to an empty string and drops an その他 choice that has no
                // name behind it.
                item.本支店区分_その他 = string.Empty;
                if (item.本支店区分 == Data.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.その他)
                    item.本支店区分 = null;
            }

            // Storing the settled value means that a user's next change away from it is detected
            // on the next call.
            item.本支店区分Cache = item.本支店区分;
        }
        #endregion
    }
    //★追加仕様ここまで

    #endregion
}
