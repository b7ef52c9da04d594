/*
 * Builds help hints as HintItem instances, each pairing a Japanese title with an OpenHelp_ action
 * string. It then gathers them into arrays for the START, DONYU, KYUYO, SHOYO, SYAHO, NENCHO and
 * DATA sections. Each section has an LTD and a PRO array, and KYUYO and DATA also have a PRO_TAN
 * array, the same two categories that CategoryDefine.ProTanCategory lists. The arrays hold the
 * field instances themselves, and the order within an array, not the numeric suffix, fixes the
 * sequence. Static field initializers run top to bottom, so an array moved above the items it
 * lists would capture null entries.
 */
using Obtato.CommonApp.Navi;

namespace Obtato.Kyuyo.Navi
{
    /// <summary>
    /// ヒント・フローチャートクラス
    /// </summary>
    internal class HintContents
    {
        // スタート
        public static readonly HintItem START_HINT01 = new HintItem("ことりの給与計算の導入作業の流れ", "OpenHelp_10010");
        /// <summary>
        /// Has the same action string as START_HINT01 and differs only in title. START_PRO takes
        /// this item in the first slot where START_LTD takes START_HINT01.
        /// </summary>
        public static readonly HintItem START_HINT02 = new HintItem("小鳥給与の導入作業の流れ", "OpenHelp_10010");
        /// <summary>
        /// START_HINT03 through START_HINT06 carry the same action strings as DATA_HINT02,
        /// DATA_HINT03, DATA_HINT04 and DATA_HINT01, in that order. START_HINT03 also matches
        /// DONYU_HINT03. These are separate instances built from equal arguments.
        /// </summary>
        public static readonly HintItem START_HINT03 = new HintItem("給与データを作成する", "OpenHelp_10020");
        public static readonly HintItem START_HINT04 = new HintItem("給与データを選択する", "OpenHelp_10030");
        public static readonly HintItem START_HINT05 = new HintItem("バックアップファイルを復元する", "OpenHelp_10040");
        public static readonly HintItem START_HINT06 = new HintItem("データのバックアップ方法", "OpenHelp_10050");
        /// <summary>
        /// Last entry of both START arrays, each of which holds six items.
        /// </summary>
        public static readonly HintItem START_HINT08 = new HintItem("クイックナビゲータとは", "OpenHelp_10070");

        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] START_LTD =
        {
            START_HINT01, START_HINT03, START_HINT04, START_HINT05, START_HINT06, START_HINT08
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] START_PRO =
        {
            START_HINT02, START_HINT03, START_HINT04, START_HINT05, START_HINT06, START_HINT08
        };


        // 導入
        public static readonly HintItem DONYU_HINT01 = new HintItem("ことりの給与計算の導入作業の流れ", "OpenHelp_10010");
        /// <summary>
        /// The counterpart of DONYU_HINT01, with the same action string and a different title. It
        /// leads DONYU_PRO just as DONYU_HINT01 leads DONYU_LTD.
        /// </summary>
        public static readonly HintItem DONYU_HINT02 = new HintItem("小鳥給与の導入作業の流れ", "OpenHelp_10010");
        public static readonly HintItem DONYU_HINT03 = new HintItem("給与データを作成する", "OpenHelp_10020");
        public static readonly HintItem DONYU_HINT04 = new HintItem("給与規定を設定する", "OpenHelp_20010");
        public static readonly HintItem DONYU_HINT05 = new HintItem("締切日と支給日", "OpenHelp_20020");
        public static readonly HintItem DONYU_HINT06 = new HintItem("給与カレンダーを登録する", "OpenHelp_20030");
        public static readonly HintItem DONYU_HINT07 = new HintItem("明細項目を作成する", "OpenHelp_20040");
        public static readonly HintItem DONYU_HINT08 = new HintItem("計算単価の設定方法、残業手当の設定例", "OpenHelp_20050");
        public static readonly HintItem DONYU_HINT09 = new HintItem("固定単価を設定する", "OpenHelp_20060");
        /// <summary>
        /// Listed only in DONYU_PRO, which is why that array has 18 entries against 17 in
        /// DONYU_LTD.
        /// </summary>
        public static readonly HintItem DONYU_HINT10 = new HintItem("部門を設定する", "OpenHelp_20070");
        public static readonly HintItem DONYU_HINT11 = new HintItem("住民税納付先を設定する", "OpenHelp_20080");
        public static readonly HintItem DONYU_HINT12 = new HintItem("金融機関を登録する", "OpenHelp_20090");
        public static readonly HintItem DONYU_HINT13 = new HintItem("従業員を登録する", "OpenHelp_20100");
        public static readonly HintItem DONYU_HINT14 = new HintItem("扶養親族等を登録する", "OpenHelp_20110");
        public static readonly HintItem DONYU_HINT15 = new HintItem("年次有給休暇を設定する", "OpenHelp_20120");
        public static readonly HintItem DONYU_HINT16 = new HintItem("明細書の印刷レイアウトを設定する", "OpenHelp_20130");
        public static readonly HintItem DONYU_HINT17 = new HintItem("中途入社した従業員の前職分を登録する", "OpenHelp_20140");
        public static readonly HintItem DONYU_HINT18 = new HintItem("従業員の退職", "OpenHelp_20150");
        /// <summary>
        /// In both DONYU arrays, this entry sits after DONYU_HINT14 and before DONYU_HINT15, so the
        /// array, not the suffix, sets its position.
        /// </summary>
        public static readonly HintItem DONYU_HINT19 = new HintItem("従業員と家族のマイナンバーの登録", "OpenHelp_20160");

        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] DONYU_LTD =
        {
            DONYU_HINT01, DONYU_HINT03, DONYU_HINT04, DONYU_HINT05, DONYU_HINT06,
            DONYU_HINT07, DONYU_HINT08, DONYU_HINT09, DONYU_HINT11, DONYU_HINT12,
            DONYU_HINT13, DONYU_HINT14, DONYU_HINT19, DONYU_HINT15, DONYU_HINT16,
            DONYU_HINT17, DONYU_HINT18
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] DONYU_PRO =
        {
            DONYU_HINT02, DONYU_HINT03, DONYU_HINT04, DONYU_HINT05, DONYU_HINT06,
            DONYU_HINT07, DONYU_HINT08, DONYU_HINT09, DONYU_HINT10, DONYU_HINT11,
            DONYU_HINT12, DONYU_HINT13, DONYU_HINT14, DONYU_HINT19, DONYU_HINT15,
            DONYU_HINT16, DONYU_HINT17, DONYU_HINT18
        };


        // 給与処理
        public static readonly HintItem KYUYO_HINT01 = new HintItem("給与計算の流れ", "OpenHelp_30010");
        /// <summary>
        /// KYUYO_HINT01 through KYUYO_HINT10 open both KYUYO_LTD and KYUYO_PRO in the same order,
        /// so the two lists agree through their tenth entry.
        /// </summary>
        public static readonly HintItem KYUYO_HINT02 = new HintItem("給与の処理月度を確認する", "OpenHelp_30020");
        public static readonly HintItem KYUYO_HINT03 = new HintItem("給与明細書を入力する", "OpenHelp_30030");
        public static readonly HintItem KYUYO_HINT04 = new HintItem("給与の健康保険料・厚生年金保険料の計算方法", "OpenHelp_30040");
        public static readonly HintItem KYUYO_HINT05 = new HintItem("給与の所得税の計算方法", "OpenHelp_30050");
        /// <summary>
        /// Has the same title as SHOYO_HINT06 but a different action string, so the two items are
        /// not interchangeable between the KYUYO and SHOYO arrays.
        /// </summary>
        public static readonly HintItem KYUYO_HINT06 = new HintItem("設定している社会保険料率の確認方法", "OpenHelp_30060");
        public static readonly HintItem KYUYO_HINT07 = new HintItem("給与明細書のロック方法・ロック解除方法", "OpenHelp_30070");
        public static readonly HintItem KYUYO_HINT08 = new HintItem("給与明細書を印刷する", "OpenHelp_30080");
        public static readonly HintItem KYUYO_HINT09 = new HintItem("給与明細書に印刷する表題を変更したい", "OpenHelp_30090");
        public static readonly HintItem KYUYO_HINT10 = new HintItem("給与の振込一覧表を作成する", "OpenHelp_30100");
        /// <summary>
        /// KYUYO_HINT11, KYUYO_HINT14 and KYUYO_HINT16 appear in KYUYO_PRO but not in KYUYO_LTD,
        /// giving 16 entries against 13.
        /// </summary>
        public static readonly HintItem KYUYO_HINT11 = new HintItem("ファームバンキング用テキストファイルを出力する", "OpenHelp_30110");
        public static readonly HintItem KYUYO_HINT12 = new HintItem("給与に関する資料を出力する", "OpenHelp_30120");
        public static readonly HintItem KYUYO_HINT13 = new HintItem("給与の処理を翌月に更新する", "OpenHelp_30130");
        public static readonly HintItem KYUYO_HINT14 = new HintItem("社会保険料集計表の詳細", "OpenHelp_30140");
        public static readonly HintItem KYUYO_HINT15 = new HintItem("過去の給与明細書を印刷する", "OpenHelp_30150");
        /// <summary>
        /// Also the first of the two entries in KYUYO_PRO_TAN.
        /// </summary>
        public static readonly HintItem KYUYO_HINT16 = new HintItem("タイムカードを入力する", "OpenHelp_30160");
        public static readonly HintItem KYUYO_HINT17 = new HintItem("勤怠データを入力する", "OpenHelp_80010");

        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] KYUYO_LTD =
        {
            KYUYO_HINT01, KYUYO_HINT02, KYUYO_HINT03, KYUYO_HINT04, KYUYO_HINT05,
            KYUYO_HINT06, KYUYO_HINT07, KYUYO_HINT08, KYUYO_HINT09, KYUYO_HINT10,
            KYUYO_HINT12, KYUYO_HINT13,
            KYUYO_HINT15
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] KYUYO_PRO =
        {
            KYUYO_HINT01, KYUYO_HINT02, KYUYO_HINT03, KYUYO_HINT04, KYUYO_HINT05,
            KYUYO_HINT06, KYUYO_HINT07, KYUYO_HINT08, KYUYO_HINT09, KYUYO_HINT10,
            KYUYO_HINT11, KYUYO_HINT12, KYUYO_HINT13, KYUYO_HINT14,
            KYUYO_HINT15, KYUYO_HINT16
        };
        /// <summary> プロフェッショナル版（担当者限定） </summary>
        public static readonly HintItem[] KYUYO_PRO_TAN =
        {
            KYUYO_HINT16, KYUYO_HINT17
        };


        // 賞与処理
        public static readonly HintItem SHOYO_HINT01 = new HintItem("賞与計算の流れ", "OpenHelp_40010");
        /// <summary>
        /// SHOYO_HINT01 through SHOYO_HINT10 lead both SHOYO arrays in the same order.
        /// </summary>
        public static readonly HintItem SHOYO_HINT02 = new HintItem("賞与明細書を作成する", "OpenHelp_40020");
        public static readonly HintItem SHOYO_HINT03 = new HintItem("賞与データ作成時の「対象期間を6か月以内として計算する」の意味", "OpenHelp_40030");
        public static readonly HintItem SHOYO_HINT04 = new HintItem("賞与明細書を入力する", "OpenHelp_40040");
        public static readonly HintItem SHOYO_HINT05 = new HintItem("賞与の健康保険料・厚生年金保険料の計算方法", "OpenHelp_40050");
        public static readonly HintItem SHOYO_HINT06 = new HintItem("設定している社会保険料率の確認方法", "OpenHelp_40060");
        public static readonly HintItem SHOYO_HINT07 = new HintItem("賞与明細書のロック方法・ロック解除方法", "OpenHelp_40070");
        public static readonly HintItem SHOYO_HINT08 = new HintItem("賞与明細書を印刷する", "OpenHelp_40080");
        public static readonly HintItem SHOYO_HINT09 = new HintItem("賞与明細書に印刷する表題を変更したい", "OpenHelp_40090");
        public static readonly HintItem SHOYO_HINT10 = new HintItem("賞与の振込一覧表を作成する", "OpenHelp_40100");
        /// <summary>
        /// The only SHOYO hint absent from SHOYO_LTD, which gives 13 entries there and 14 in
        /// SHOYO_PRO.
        /// </summary>
        public static readonly HintItem SHOYO_HINT11 = new HintItem("ファームバンキング用テキストファイルを出力する", "OpenHelp_40110");
        public static readonly HintItem SHOYO_HINT12 = new HintItem("賞与支払届の印刷方法", "OpenHelp_40120");
        public static readonly HintItem SHOYO_HINT13 = new HintItem("賞与に関する資料を出力する", "OpenHelp_40130");
        public static readonly HintItem SHOYO_HINT14 = new HintItem("賞与の処理の終了方法", "OpenHelp_40140");
        
        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] SHOYO_LTD =
        {
            SHOYO_HINT01, SHOYO_HINT02, SHOYO_HINT03, SHOYO_HINT04, SHOYO_HINT05,
            SHOYO_HINT06, SHOYO_HINT07, SHOYO_HINT08, SHOYO_HINT09, SHOYO_HINT10,
            SHOYO_HINT12, SHOYO_HINT13, SHOYO_HINT14
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] SHOYO_PRO =
        {
            SHOYO_HINT01, SHOYO_HINT02, SHOYO_HINT03, SHOYO_HINT04, SHOYO_HINT05,
            SHOYO_HINT06, SHOYO_HINT07, SHOYO_HINT08, SHOYO_HINT09, SHOYO_HINT10,
            SHOYO_HINT11, SHOYO_HINT12, SHOYO_HINT13, SHOYO_HINT14
        };


        // 社保改定
        public static readonly HintItem SYAHO_HINT01 = new HintItem("算定基礎届を作成する", "OpenHelp_50010");
        /// <summary>
        /// SYAHO_HINT01 through SYAHO_HINT11 appear in both SYAHO arrays in declaration order.
        /// </summary>
        public static readonly HintItem SYAHO_HINT02 = new HintItem("算定基礎届の画面に従業員が表示されない", "OpenHelp_50020");
        public static readonly HintItem SYAHO_HINT03 = new HintItem("定基礎届の「算定基礎日数」", "OpenHelp_50030");
        public static readonly HintItem SYAHO_HINT04 = new HintItem("算定基礎届の「パートタイマーの特例」処理", "OpenHelp_50040");
        public static readonly HintItem SYAHO_HINT05 = new HintItem("月額変更届を作成する", "OpenHelp_50050");
        public static readonly HintItem SYAHO_HINT06 = new HintItem("月額変更届に表示される従業員とは？", "OpenHelp_50060");
        public static readonly HintItem SYAHO_HINT07 = new HintItem("月額変更届の[月額変更者のみ]で表示される従業員の条件", "OpenHelp_50070");
        public static readonly HintItem SYAHO_HINT08 = new HintItem("算定基礎届・月額変更届の修正方法", "OpenHelp_50080");
        public static readonly HintItem SYAHO_HINT09 = new HintItem("算定基礎届・月額変更届の印刷方法", "OpenHelp_50090");
        public static readonly HintItem SYAHO_HINT10 = new HintItem("算定基礎届・月額変更届の昇降給差の計算方法", "OpenHelp_50100");
        public static readonly HintItem SYAHO_HINT11 = new HintItem("算定基礎届・月額変更届での標準報酬月額の改定", "OpenHelp_50110");
        /// <summary>
        /// Appears only in SYAHO_PRO. SYAHO_LTD stops at SYAHO_HINT11, giving 11 entries against
        /// 12.
        /// </summary>
        public static readonly HintItem SYAHO_HINT12 = new HintItem("社会保険料改定通知を作成する", "OpenHelp_50120");

        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] SYAHO_LTD =
        {
            SYAHO_HINT01, SYAHO_HINT02, SYAHO_HINT03, SYAHO_HINT04, SYAHO_HINT05,
            SYAHO_HINT06, SYAHO_HINT07, SYAHO_HINT08, SYAHO_HINT09, SYAHO_HINT10,
            SYAHO_HINT11
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] SYAHO_PRO =
        {
            SYAHO_HINT01, SYAHO_HINT02, SYAHO_HINT03, SYAHO_HINT04, SYAHO_HINT05,
            SYAHO_HINT06, SYAHO_HINT07, SYAHO_HINT08, SYAHO_HINT09, SYAHO_HINT10,
            SYAHO_HINT11, SYAHO_HINT12
        };

        
        // 年末調整
        public static readonly HintItem NENCHO_HINT01 = new HintItem("年末調整処理前の確認事項", "OpenHelp_60010");
        public static readonly HintItem NENCHO_HINT02 = new HintItem("年末調整年度を確認する", "OpenHelp_60020");
        public static readonly HintItem NENCHO_HINT03 = new HintItem("小鳥給与での年末調整の流れ", "OpenHelp_60040");
        public static readonly HintItem NENCHO_HINT04 = new HintItem("年末調整の還付金・追徴金を精算する", "OpenHelp_60080");
        public static readonly HintItem NENCHO_HINT05 = new HintItem("年末調整の集計・精算をやり直す", "OpenHelp_60090");
        public static readonly HintItem NENCHO_HINT06 = new HintItem("給与支払報告書・総括表に表示されない市区町村がある", "OpenHelp_60130");
        public static readonly HintItem NENCHO_HINT07 = new HintItem("給与支払報告書・総括表に表示される従業員の人数が合わない", "OpenHelp_60140");
        public static readonly HintItem NENCHO_HINT08 = new HintItem("源泉徴収簿を印刷する", "OpenHelp_60170");
        public static readonly HintItem NENCHO_HINT09 = new HintItem("源泉徴収票を印刷する", "OpenHelp_60180");
        public static readonly HintItem NENCHO_HINT10 = new HintItem("年末調整を終了して新年度へ更新する", "OpenHelp_60190");
        /// <summary>
        /// NENCHO_LTD and NENCHO_PRO both list NENCHO_HINT01 through NENCHO_HINT11 in the same
        /// order, as two distinct arrays over the same instances.
        /// </summary>
        public static readonly HintItem NENCHO_HINT11 = new HintItem("退職者の源泉徴収票の作成方法", "OpenHelp_60200");
        
        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] NENCHO_LTD =
        {
            NENCHO_HINT01, NENCHO_HINT02, NENCHO_HINT03, NENCHO_HINT04, NENCHO_HINT05,
            NENCHO_HINT06, NENCHO_HINT07, NENCHO_HINT08, NENCHO_HINT09, NENCHO_HINT10,
            NENCHO_HINT11
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] NENCHO_PRO =
        {
            NENCHO_HINT01, NENCHO_HINT02, NENCHO_HINT03, NENCHO_HINT04, NENCHO_HINT05,
            NENCHO_HINT06, NENCHO_HINT07, NENCHO_HINT08, NENCHO_HINT09, NENCHO_HINT10,
            NENCHO_HINT11
        };

        // データ管理
        public static readonly HintItem DATA_HINT01 = new HintItem("データのバックアップ方法", "OpenHelp_10050");
        /// <summary>
        /// Has the same action string as START_HINT06. It comes second in both DATA_LTD and
        /// DATA_PRO, after DATA_HINT08.
        /// </summary>
        public static readonly HintItem DATA_HINT02 = new HintItem("給与データを作成する", "OpenHelp_10020");
        /// <summary>
        /// DATA_HINT02 and DATA_HINT03 make up all of DATA_PRO_TAN and also appear in DATA_LTD and
        /// DATA_PRO.
        /// </summary>
        public static readonly HintItem DATA_HINT03 = new HintItem("給与データを選択する", "OpenHelp_10030");
        public static readonly HintItem DATA_HINT04 = new HintItem("バックアップファイルを復元する", "OpenHelp_10040");
        /// <summary>
        /// Appears only in DATA_PRO, placed between DATA_HINT04 and DATA_HINT07, so DATA_LTD has 6
        /// entries and DATA_PRO has 7.
        /// </summary>
        public static readonly HintItem DATA_HINT06 = new HintItem("給与データの最適化", "OpenHelp_70020");
        public static readonly HintItem DATA_HINT07 = new HintItem("給与データを検索する", "OpenHelp_70030");
        /// <summary>
        /// Declared last but placed first in both DATA_LTD and DATA_PRO, and absent from
        /// DATA_PRO_TAN.
        /// </summary>
        public static readonly HintItem DATA_HINT08 = new HintItem("新しいコンピューターへ移行する", "OpenHelp_70040");

        /// <summary> スタンダード版 </summary>
        public static readonly HintItem[] DATA_LTD =
        {
            DATA_HINT08, DATA_HINT01, DATA_HINT02, DATA_HINT03, DATA_HINT04, DATA_HINT07
        };
        /// <summary> プロフェッショナル版 </summary>
        public static readonly HintItem[] DATA_PRO =
        {
            DATA_HINT08, DATA_HINT01, DATA_HINT02, DATA_HINT03, DATA_HINT04, DATA_HINT06, DATA_HINT07
        };
        /// <summary> プロフェッショナル版（担当者限定） </summary>
        public static readonly HintItem[] DATA_PRO_TAN =
        {
            DATA_HINT02, DATA_HINT03
        };
    }
}
