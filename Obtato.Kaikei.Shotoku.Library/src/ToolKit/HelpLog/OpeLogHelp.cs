/*
 * Converts a help topic into the numeric ID used for operation logging. The table is built for
 * each instance in the constructor, and lookups read from it. A topic with no entry gives 0, so
 * callers can treat 0 as meaning "no log ID".
 */
namespace Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog
{
    using System.Collections.Generic;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;

    public class OpeLogHelp
    {
        #region Constructors (1) 

        public OpeLogHelp()
        {
            // The collection initializer calls Add for each pair, so listing the same HelpTopicID
            // twice would throw ArgumentException when an OpeLogHelp is constructed. The IDs are
            // mostly between 80120 and 80227 and are not in key order, so the list is matched by
            // key only. To log a new help topic, it needs an entry here; otherwise GetOpeLogId
            // returns 0 for it.
            this._convTable = new Dictionary<HelpTopicID, int>()
            {
                {HelpTopicID.所得税確定申告, 80120},
                {HelpTopicID.操作ナビ_青色申告決算書_一般用_を作成しよう, 80121},
                {HelpTopicID.操作ナビ_青色申告決算書_不動産所得用_を作成しよう, 80122},
                {HelpTopicID.操作ナビ_青色申告決算書_農業所得用_を作成しよう, 80123},
                {HelpTopicID.操作ナビ_収支内訳書_一般用_を作成しよう, 80124},
                {HelpTopicID.操作ナビ_収支内訳書_不動産所得用_を作成しよう, 80125},
                {HelpTopicID.操作ナビ_確定申告書Bを作成しよう, 80126},
                {HelpTopicID.操作ナビ_付表等を作成しよう_株式等に係る譲渡所得等の金額の計算明細書, 80127},
                {HelpTopicID.操作ナビ_付表等を作成しよう_申告書付表, 80128},
                {HelpTopicID.操作ナビ_付表等を作成しよう_譲渡所得の内訳書, 80129},
                {HelpTopicID.操作ナビ_付表等を作成しよう_先物取引に係る雑所得等の金額の計算明細書, 80212},
                {HelpTopicID.操作ナビ_付表等を作成しよう_申告書付表_先物取引, 80213},
                {HelpTopicID.不動産所得の収入の内訳, 80130},
                {HelpTopicID.申告設定ダイアログ, 80131},
                {HelpTopicID.決算書項目への割り当て, 80132},
                {HelpTopicID.決算書項目への割り当て_月別売上, 80133},
                {HelpTopicID.不動産所得内訳登録編集, 80134},
                {HelpTopicID.確定申告書B_不動産所得の金額, 80135},
                {HelpTopicID.確定申告書B_配当所得の金額, 80136},
                {HelpTopicID.確定申告書B_給与所得等の金額, 80209},
                {HelpTopicID.確定申告書B_雑所得の金額, 80137},
                {HelpTopicID.確定申告書B_総合課税の譲渡所得の金額, 80138},
                {HelpTopicID.確定申告書B_一時所得の金額, 80139},
                {HelpTopicID.確定申告書B_雑損控除額, 80140},
                {HelpTopicID.確定申告書B_医療費控除額, 80141},
                {HelpTopicID.確定申告書B_生命保険料控除額, 80144},
                {HelpTopicID.確定申告書B_地震保険料控除額, 80145},
                {HelpTopicID.確定申告書B_寄附金控除額, 80146},
                {HelpTopicID.確定申告書B_本人該当事項_配偶者_扶養親族の情報, 80147},
                {HelpTopicID.確定申告書B_災害減免額_外国税額控除, 80148},
                {HelpTopicID.確定申告書B_所得の内訳_源泉徴収税額, 80149},
                {HelpTopicID.確定申告書B_事業専従者に関する事項, 80150},
                {HelpTopicID.確定申告書B_延納の届出, 80151},
                {HelpTopicID.確定申告書B_配当に関する住民税の特例, 80152},
                {HelpTopicID.確定申告書B_分離課税の譲渡所得金額の計算, 80154},
                {HelpTopicID.確定申告書B_分離課税の上場株式等の配当所得金額の計算, 80155},
                {HelpTopicID.確定申告書B_退職所得金額の計算, 80156},
                {HelpTopicID.確定申告書B_山林所得金額の計算, 80157},
                {HelpTopicID.お知らせ_A001_A002_未承認仕訳, 80158},
                {HelpTopicID.お知らせ_A003_複合科目, 80159},
                {HelpTopicID.お知らせ_A004_未確定勘定, 80160},
                {HelpTopicID.お知らせ_A005_貸借バランス, 80161},
                {HelpTopicID.お知らせ_A006_A007_A008_繰戻繰入専従給与, 80162},
                {HelpTopicID.お知らせ_A009_A010_A102_A103_青色申告特別控除額, 80163},
                {HelpTopicID.お知らせ_A011_A012_専従者控除額, 80164},
                {HelpTopicID.お知らせ_A101_決算書不備, 80165},
                {HelpTopicID.お知らせ_B201_普通償却費, 80166},
                {HelpTopicID.お知らせ_B202_内訳金額, 80167},
                {HelpTopicID.お知らせ_B203_減価償却費, 80168},
                {HelpTopicID.お知らせ_B204_貸借対照表, 80195},
                {HelpTopicID.お知らせ_C401_年度, 80169},
                {HelpTopicID.お知らせ_C501_C502_所得金額合計, 80170},
                {HelpTopicID.お知らせ_C504_編集チェックON, 80171},
                {HelpTopicID.お知らせ_C503_第三表転記制限_情報, 80172},
                {HelpTopicID.お知らせ_C505_第四表転記制限_情報, 80173},
                {HelpTopicID.お知らせ_A104_A105_A106_住民税延納届出額災害減免額, 80174},
                {HelpTopicID.お知らせ_A107_譲渡所得金額重複, 80175},
                {HelpTopicID.お知らせ_B301_譲渡所得の内訳_枚数, 80176},
                {HelpTopicID.お知らせ_B303_B304_B316_譲渡所得の内訳_その他, 80177},
                {HelpTopicID.お知らせ_B305_B317_第三表転記制限_枚数, 80178},
                {HelpTopicID.お知らせ_B306_第三表転記制限_件数, 80179},
                {HelpTopicID.お知らせ_B314_第三表転記制限_入力不備, 80180},
                {HelpTopicID.お知らせ_B315_第四表転記制限_枚数, 80181},
                {HelpTopicID.お知らせ_B318_第四表特例転記制限, 80182},
                {HelpTopicID.お知らせ_B319_勤労学生控除, 80183},
                {HelpTopicID.お知らせ_B320_B321_B322_B323_第三表所得と税額, 80184},
                {HelpTopicID.お知らせ_B324_第四表不要, 80185},
                {HelpTopicID.お知らせ_C506_第一表所得から差し引かれる金額非表示, 80186},
                {HelpTopicID.お知らせ_C507_譲渡所得の内訳_あなたの持分, 80187},
                {HelpTopicID.お知らせ_C508_譲渡所得の内訳_区分未選択, 80188},
                {HelpTopicID.お知らせ_A108_第四表被災事業用資産の損失額の差額, 80189},
                {HelpTopicID.お知らせ_A111_専従者控除額_上限超過エラー, 80192},
                {HelpTopicID.お知らせ_B325_第一表公的年金等, 80193},
                {HelpTopicID.お知らせ_B327_個人番号_未入力, 80196},
                {HelpTopicID.お知らせ_B328_譲渡所得の内訳書_5面, 80198},
                {HelpTopicID.お知らせ_B329_譲渡所得の内訳書_被相続人居住用家屋の敷地等に該当する部分, 80199},
                {HelpTopicID.お知らせ_B330_医療費控除, 80205},
                {HelpTopicID.お知らせ_B331_医療費控除, 80206},
                {HelpTopicID.お知らせ_B333_配偶者や親族に関する事項の住宅, 80225},
                {HelpTopicID.お知らせ_B334_定額減税, 80226},
                {HelpTopicID.お知らせ_B335_定額減税, 80227},
                {HelpTopicID.お知らせ_A013_利用制限仕訳, 80207},
                {HelpTopicID.お知らせ_C402_うち軽減税率対象, 80208},
                {HelpTopicID.確定申告書B_本年分で差し引く繰越損失額, 80210},
                {HelpTopicID.お知らせ_C509_翌年に繰り越す損失額, 80211},
                {HelpTopicID.確定申告書B_分離課税の先物取引の所得等金額の計算, 80214},
                {HelpTopicID.お知らせ_B332_第一表収入金額等区分, 80215},
                {HelpTopicID.確定申告書B_還付される税金の受取場所, 80216},
                {HelpTopicID.確定申告書B_総合譲渡一時所得, 80217},
                {HelpTopicID.確定申告書B_社会保険料小規模企業共済等掛金の控除額,80218},
                {HelpTopicID.お知らせ_C510_前々年分の収入金額が1000万円を超えている,80219},
                {HelpTopicID.確定申告書B_退職所得配偶者, 80221},
                {HelpTopicID.収支報告書決算書_売上明細, 80222},
                {HelpTopicID.収支報告書決算書_仕入明細, 80223},
                {HelpTopicID.お知らせ_B205_会計本体バージョン_before_24_30_2_1,80224},
                {HelpTopicID.確定申告書B_外国税額控除等の金額,80227},
            };
        }

        #endregion Constructors 

        #region Methods (1) 

        // Public Methods (1) 

        public int GetOpeLogId(HelpTopicID helpId)
        {
            // For example, HelpTopicID.申告設定ダイアログ gives 80131, and a topic not in the table gives
            // 0.
            int opeId = 0;
            if (this._convTable.TryGetValue(helpId, out opeId) == true)
            {
                return opeId;
            }
            else
            {
                return 0;
            }
        }

        #endregion Methods 
        #region Fields (1) 

        /// <summary>
        /// Public and writable, so callers can add, remove or replace entries, or swap the whole
        /// table after construction. Later GetOpeLogId calls see those changes.
        /// </summary>
        public Dictionary<HelpTopicID, int> _convTable;

        #endregion Fields
    }
}
