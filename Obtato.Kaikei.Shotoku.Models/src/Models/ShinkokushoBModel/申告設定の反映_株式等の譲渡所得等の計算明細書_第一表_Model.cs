/*
 * Fills page one of the share-transfer income statement inside a 申告書B data object, in two steps.
 * The first model copies header fields from the basic-info record and from data.Page1. Page1 must
 * already hold its address, furigana and occupation when it runs. The second model carries totals
 * from page two into page one, unlisted amounts first and then listed ones. Each amount is
 * overwritten only while its page-one edit flag is false, but its bracketed display text is
 * rebuilt every time, so it follows either the copied or the user-edited value.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Ｂの「株式等の譲渡所得等の計算明細書 第一表」で使用する集計値モデルクラス
    /// </summary>
    public class 申告設定の反映_株式等の譲渡所得等の計算明細書_第一表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 申告書データに対し必要な集計処理を行います。
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">決算処理に必要なデータ群</param>
        /// <returns>集計処理が正常に終了したか判定結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data , 外部データ_Model_Base kessanData)
        { 
            // Fetched once and reused for the business number, name, home phone and tax-accountant
            // fields below.
            申告書基本情報 kihonData = kessanData.Get申告書基本情報();

            // ページ１
            // 非連動項目
            // 年分
            data.JotoPage1.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);

            // 事業主番号
            data.JotoPage1.事業主番号 = kihonData.事業主番号;

            // 住所
            data.JotoPage1.住所_上段.Value = data.Page1.納税地.事務所所在地_上段.Value;
            // The address is taken from Page1's office-address lines rather than from basic info,
            // so it mirrors whatever Page1 holds at call time.
            data.JotoPage1.住所_下段.Value = data.Page1.納税地.事務所所在地_下段.Value;

            // フリガナ
            data.JotoPage1.フリガナ.Value = data.Page1.フリガナ.Value;

            // 氏名
            data.JotoPage1.氏名.Value = kihonData.氏名;

            // 電話番号
            data.JotoPage1.電話番号_市外局番.Value = kihonData.電話番号_自宅_市外局番;
            // The phone number comes from the home-phone fields of basic info, split into three
            // parts that are copied separately.
            data.JotoPage1.電話番号_市内局番.Value = kihonData.電話番号_自宅_市内局番;
            data.JotoPage1.電話番号_加入者番号.Value = kihonData.電話番号_自宅_加入者番号;

            // 職業
            data.JotoPage1.職業.Value = data.Page1.職業.Value;

            // 税理士
            data.JotoPage1.税理士_氏名.Value = kihonData.税理士_氏名;
            data.JotoPage1.税理士_市外局番.Value = kihonData.税理士_電話番号_市外局番;
            data.JotoPage1.税理士_市内局番.Value = kihonData.税理士_電話番号_市内局番;
            data.JotoPage1.税理士_加入者番号.Value = kihonData.税理士_電話番号_加入者番号;
            
            // No field is validated, so this path always reports success.
            return SumupResult.NoError;
        }
    }

    /// <summary>
    /// 申告書Ｂの株式等の譲渡所得等の計算明細書 第一表で使用する集計値モデルクラス
    /// </summary>
    public class 第二面からの転記_株式等の譲渡所得等の計算明細書_第一表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 申告書データに対し必要な集計処理を行います。
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">決算処理に必要なデータ群</param>
        /// <returns>集計処理が正常に終了したか判定結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // The helpers below all take these typed page views instead of data itself.
            var jp1 = data.JotoPage1.AsV30();
            var jp2 = data.JotoPage2.AsV20();

            // The unlisted and listed groups write disjoint page-one fields, so their relative
            // order does not change the result.
            未公開分の転記(jp1, jp2, kessanData);
            上場分の転記(jp1, jp2, kessanData);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 未公開分の設定を行います。
        /// </summary>
        /// <param name="jp1">第一表</param>
        /// <param name="jp2">第二表</param>
        /// <param name="kessanData">集計データ</param>
        private static void 未公開分の転記
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            収入金額_譲渡_未公開分の設定(jp1, jp2, kessanData);
            必要経費又は譲渡に要した費用等_取得費_未公開分の設定(jp1, jp2, kessanData);
            必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分の設定(jp1, jp2, kessanData);
        }

        /// <summary>
        /// 上場分の設定を行います。
        /// </summary>
        /// <param name="jp1">第一表</param>
        /// <param name="jp2">第二表</param>
        /// <param name="kessanData">集計データ</param>
        private static void 上場分の転記
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            収入金額_譲渡_上場分の設定(jp1, jp2, kessanData);
            必要経費又は譲渡に要した費用等_取得費_上場分の設定(jp1, jp2, kessanData);
            必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分の設定(jp1, jp2, kessanData);
        }

        /// <summary>
        /// Each helper follows the same pattern: copy 本書き and 外書き from page two unless the user
        /// edited the field, then derive the bracketed text.
        /// </summary>
        private static void 収入金額_譲渡_未公開分の設定
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            //収入金額_譲渡_未公開分 = 譲渡による収入金額_合計_未公開分
            if (!jp1.収入金額_譲渡_未公開分_編集チェック)
            {
                jp1.収入金額_譲渡_未公開分_本書き = jp2.譲渡による収入金額_合計_未公開分_本書き;
                jp1.収入金額_譲渡_未公開分_外書き = jp2.譲渡による収入金額_合計_未公開分_外書き;
            }
            // This runs outside the edit check, so a user-edited 外書き still gets its bracketed text
            // refreshed from the edited value.
            jp1.収入金額_譲渡_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jp1.収入金額_譲渡_未公開分_外書き, kessanData.マイナス値の表示, false);
        }

        private static void 必要経費又は譲渡に要した費用等_取得費_未公開分の設定
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            //必要経費又は譲渡に要した費用等_取得費_未公開分 = 取得費_合計_未公開分
            if (!jp1.必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェック)
            {
                jp1.必要経費又は譲渡に要した費用等_取得費_未公開分_本書き = jp2.取得費_合計_未公開分_本書き;
                jp1.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き = jp2.取得費_合計_未公開分_外書き;
            }
            // Same refresh as above, for the acquisition-cost 外書き.
            jp1.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jp1.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き, kessanData.マイナス値の表示, false);
        }

        private static void 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分の設定
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            //必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分 = 譲渡のための委託手数料_合計_未公開分
            if (!jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェック)
            {
                jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き = jp2.譲渡のための委託手数料_合計_未公開分_本書き;
                jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き = jp2.譲渡のための委託手数料_合計_未公開分_外書き;
            }
            // Same refresh as above, for the commission 外書き.
            jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き, kessanData.マイナス値の表示, false);
        }


        /// <summary>
        /// The listed income 本書き is the sum of two page-two totals, the consideration total and the
        /// listed income total.
        /// </summary>
        private static void 収入金額_譲渡_上場分の設定
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            //収入金額_譲渡_上場分 = 譲渡の対価の額_合計 + 譲渡による収入金額_合計_上場分
            if (!jp1.収入金額_譲渡_上場分_編集チェック)
            {
                // For example, a consideration total of 1,000,000 and a listed income total of
                // 200,000 give 1,200,000.
                jp1.収入金額_譲渡_上場分_本書き = Add(jp2.譲渡の対価の額_合計, jp2.譲渡による収入金額_合計_上場分_本書き);
                jp1.収入金額_譲渡_上場分_外書き = jp2.譲渡による収入金額_合計_上場分_外書き;
                // Clearing 内書き only in the unedited case means a user-entered 内書き survives, while
                // an unedited one leaves empty bracket text below.
                jp1.収入金額_譲渡_上場株式等_内書き = null;
            }

            jp1.収入金額_譲渡_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jp1.収入金額_譲渡_上場分_外書き, kessanData.マイナス値の表示, false);
            // 内書き uses the plain bracket formatter, not the overseas-emigration variant used for
            // 外書き.
            jp1.収入金額_譲渡_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jp1.収入金額_譲渡_上場株式等_内書き,kessanData.マイナス値の表示);
        }

        /// <summary>
        /// Listed acquisition cost combines the page-two cost-and-expense total with the listed
        /// acquisition-cost total.
        /// </summary>
        private static void 必要経費又は譲渡に要した費用等_取得費_上場分の設定
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
            //必要経費又は譲渡に要した費用等_取得費_上場分 = 取得費及び譲渡に要した費用の額等_合計 + 取得費_合計_上場分 
            if (!jp1.必要経費又は譲渡に要した費用等_取得費_上場分_編集チェック)
            {
                jp1.必要経費又は譲渡に要した費用等_取得費_上場分_本書き = Add(jp2.取得費及び譲渡に要した費用の額等_合計, jp2.取得費_合計_上場分_本書き);
                jp1.必要経費又は譲渡に要した費用等_取得費_上場分_外書き = jp2.取得費_合計_上場分_外書き;
                // As with income, 内書き is cleared only when the field has not been edited.
                jp1.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き = null;
            }

            jp1.必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jp1.必要経費又は譲渡に要した費用等_取得費_上場分_外書き, kessanData.マイナス値の表示, false);
            // The bracket text is rebuilt from whatever 内書き now holds, either null or the user's
            // value.
            jp1.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jp1.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き, kessanData.マイナス値の表示);
        }

        /// <summary>
        /// Unlike the other two listed amounts, the commission is copied directly from one page-two
        /// total without adding anything.
        /// </summary>
        private static void 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分の設定
            (申告書BJotoPage1_V3_0 jp1, 申告書BJotoPage2_V2_0 jp2, 外部データ_Model_Base kessanData)
        {
             //必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分 =  譲渡のための委託手数料_合計_上場分
            if (!jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェック)
            {
                jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き = jp2.譲渡のための委託手数料_合計_上場分_本書き;
                jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き = jp2.譲渡のための委託手数料_合計_上場分_外書き;
                jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き = null;
            }

            jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き,kessanData.マイナス値の表示, false);
            // The bracketed 内書き is refreshed regardless of the edit flag, as in the other listed
            // helpers.
            jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jp1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き, kessanData.マイナス値の表示);
        }

    }
}
