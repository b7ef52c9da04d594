/*
 * Collects the action strings used to call windows, as compile-time string constants. Each value
 * starts with a prefix (OpenRestartWindow_, OpenWindow_, OpenMenu_, OpenSupport_ or OpenGuide_),
 * and in most cases a window name follows it. The class has no state and no methods, so each value
 * is fixed text. Several constants hold identical text, so any code that matches on these strings
 * treats those names as one action.
 */
namespace Obtato.Kyuyo.Navi
{
    /// <summary>
    /// 動作文字列定数クラス
    /// </summary>
    internal class ActionString
    {
        /// <summary>
        /// Holds the same text as DATASHINKISAKUSEI below, so the two names are equal strings and
        /// interchangeable in any comparison.
        /// </summary>
        public const string SHINKISAKUSEI = "OpenRestartWindow_DataShinkiSakusei";      // 新規データ作成ウィンドウ呼出し
        /// <summary>
        /// Holds the same text as DATASENTAKU below, although the name differs.
        /// </summary>
        public const string DATAOPEN = "OpenRestartWindow_DataSentaku";                 // データ選択ウィンドウ呼出し
        /// <summary>
        /// RESTORE has no second name holding its text. It is one of four distinct
        /// OpenRestartWindow_ values among six constants that use that prefix.
        /// </summary>
        public const string RESTORE = "OpenRestartWindow_DataRestore";                  // データ復元ウィンドウ呼出し
        
        /// <summary>
        /// From here down to SHAHOKAITEITSUTI_PRO, every value uses the OpenWindow_ prefix except
        /// the two at MENUSHUKEIHYO and SHUKEIHYO.
        /// </summary>
        public const string JUGYOIN = "OpenWindow_Jugyoin";                             // 従業員ウィンドウ呼出し
        public const string FUYOSINZOKU = "OpenWindow_FuyoSinzoku";                     // 扶養親族等ウィンドウ呼出し                      
        public const string MEISAIKOMOKU = "OpenWindow_MeisaiKomoku";                   // 明細項目ウィンドウ呼出し
        public const string KEISANTANKA = "OpenWindow_KeisanTanka";                     // 計算単価ウィンドウ呼出し
        public const string KOTEITANKA = "OpenWindow_KoteiTanka";                       // 固定単価ウィンドウ呼出し
        /// <summary>
        /// Values often spell syllables as Syo, Syori or Tyo where the names use SHO, SHORI or CHO,
        /// so a text search must use the value's spelling. For example, KYUYOMEISAISHO holds
        /// KyuyoMeisaisyo, and JUMINZEICHOSHUGAKU holds JuminzeiTyosyugaku.
        /// </summary>
        public const string KYUYOMEISAISHO = "OpenWindow_KyuyoMeisaisyo";               // 印刷レイアウト_給与ウィンドウ呼出し
        public const string SHOYOMEISAISHO = "OpenWindow_ShoyoMeisaisyo";               // 印刷レイアウト_賞与ウィンドウ呼出し
        public const string JIGYOSHO = "OpenWindow_Jigyosyo";                           // 事業所ウィンドウ呼出し
        public const string KYUYOKITEI = "OpenWindow_KyuyoKitei";                       // 給与規定ウィンドウ呼出し
        public const string BUMON = "OpenWindow_Bumon";                                 // 部門ウィンドウ呼出し
        public const string JUMINZEINOFUSAKI = "OpenWindow_JuminzeiNofusaki";           // 住民税納付先ウィンドウ呼出し
        public const string KINYUKIKAN = "OpenWindow_KinyuKikan";                       // 金融機関ウィンドウ呼出し
        public const string MYNUMBER = "OpenWindow_MyNumber";                           // マイナンバー登録ウィンドウ呼出し
        public const string MYNUMBERNAVI = "OpenWindow_MyNumberNavi";                   // 個人番号利用事務ナビ呼出し
        public const string KYUYOSHORI = "OpenWindow_KyuyoSyori";                       // 給与処理ウィンドウ呼出し
        public const string TIMECARD = "OpenWindow_TimeCard";                           // タイムカード入力ウィンドウ呼出し
        public const string KYUYOMEISAI = "OpenWindow_KyuyoMeisai";                     // 給与明細書出力ウィンドウ呼出し 
        public const string KYUYOFURIKOMI = "OpenWindow_KyuyoFurikomi";                 // 給与振込一覧表ウィンドウ呼出し
        public const string KYUYOGENKIN = "OpenWindow_KyuyoGenkin";                     // 給与現金一覧表ウィンドウ呼出し
        public const string GETSUGAKUHENKOTODOKE = "OpenWindow_GetsugakuHenkotodoke";   // 月額変更届ウィンドウ呼出し
        public const string SANTEIKISOTODOKE = "OpenWindow_SanteiKisotodoke";           // 算定基礎届ウィンドウ呼出し
        public const string KYUYOTSUGI = "OpenWindow_KyuyoTsugi";                       // 次月給与処理ウィンドウ呼出し
        public const string KINTAINYURYOKU = "OpenWindow_KintaiNyuryoku";               // 勤怠データ入力ウィンドウ呼出し
        public const string SHAHORYOSHUKEI = "OpenWindow_SyahoryoShukei";               // 社保料集計ウィンドウ呼出し
        public const string JUMINZEICHOSHUGAKU = "OpenWindow_JuminzeiTyosyugaku";       // 住民税徴収額明細書作成ウィンドウ呼出し
        /// <summary>
        /// MENUSHUKEIHYO and SHUKEIHYO hold identical text, and these two are the only OpenMenu_
        /// values in the class.
        /// </summary>
        public const string MENUSHUKEIHYO = "OpenMenu_MenuShukeihyo";                   // 集計表ウィンドウ呼出し
        public const string SHUKEIHYO = "OpenMenu_MenuShukeihyo";                       // 集計表ウィンドウ呼出し
        public const string SHOTOKUSEICHOSHUTAKA = "OpenWindow_SyotokuseiTyosyutaka";   // 所得税徴収高計画書ウィンドウ呼出し
        public const string SHIWAKESAKUSEI = "OpenWindow_ShiwakeSakusei";               // 仕訳作成ウィンドウ呼出し
        public const string SHOYOSHORI = "OpenWindow_ShoyoSyori";                       // 賞与処理ウィンドウ呼出し
        public const string SHOYOSANTEI = "OpenWindow_ShoyoSantei";                     // 賞与支払届ウィンドウ呼出し
        public const string SHOYOMEISAI = "OpenWindow_ShoyoMeisai";                     // 賞与支払明細書出力ウィンドウ呼出し
        public const string SHOYOFURIKOMI = "OpenWindow_ShoyoFurikomi";                 // 賞与振込一覧表ウィンドウ呼出し
        public const string SHOYOGENKIN = "OpenWindow_ShoyoGenkin";                     // 賞与現金一覧表ウィンドウ呼出し
        public const string SHOYOSIHARAITODOKE = "OpenWindow_ShoyoSiharaitodoke";       // 賞与支払報告書ウィンドウ呼出し
        public const string SHOYOSHURYO = "OpenWindow_ShoyoSyuryo";                     // 次賞与支払届処理ウィンドウ呼出し
        public const string SHAHOKAITEITSUTI_PRO="OpenWindow_ShahoKaiteiTsuti";         // 社会保険料改定通知ウィンドウ呼出し（Pro版）

        public const string SHINKOKUNYURYOKU = "OpenWindow_ShinkokuNyuryoku";           // 年調申告入力ウィンドウ呼出し
        public const string ICHIRANSHINKOKUNYURYOKU = "OpenWindow_IchiranShinkokuNyuryoku";     // 年調申告一覧入力ウィンドウ呼出し

        public const string KAFUSOKUSEISAN = "OpenWindow_KafusokuZeigaku";              // 年末調整集計ウィンドウ呼出し
        public const string GENSENCHOSHUBO = "OpenWindow_GensenTyosyubo";               // 源泉徴収簿ウィンドウ呼出し
        public const string GENSENCHOSHUHYO = "OpenWindow_GensenTyosyuhyo";             // 源泉徴収票ウィンドウ呼出し
        public const string NENCHOTSUGI = "OpenWindow_NenchoTsugi";                     // 年調年度更新ウィンドウ呼出し
        public const string TAISHOKUGENSENCHOSHUHYO = "OpenWindow_TaishokuGensenTyosyuhyo";    // 退職者源泉徴収票ウィンドウ呼出し
        public const string KAFUSOKUZEIGAKU = "OpenWindow_KafusokuZeigaku";             // 加不足税額精算ウィンドウ呼出し
        public const string KYUYOSIHARAIHOKOKUSHO = "OpenWindow_KyuyoSiharaiHokokusyo"; // 給与支払報告書ウィンドウ呼出し
        public const string KINSHU = "OpenWindow_NenchoKinshu";                         // 源泉徴収票納入書ウィンドウ呼出し
        public const string MENUGENSENCHOSHU = "OpenWindow_GensenGokeihyoInsatsu";      // 源泉徴収合計表 印刷

        /// <summary>
        /// DATABACKUP is the fourth distinct OpenRestartWindow_ value. The two constants after it
        /// repeat the text of SHINKISAKUSEI and DATAOPEN.
        /// </summary>
        public const string DATABACKUP = "OpenRestartWindow_DataBackup";                // データのバックアップウィンドウ呼出し
        public const string DATASHINKISAKUSEI = "OpenRestartWindow_DataShinkiSakusei";  // 新規データ作成ウィンドウ呼出し
        public const string DATASENTAKU = "OpenRestartWindow_DataSentaku";              // データ選択ウィンドウ呼出し

        /// <summary>
        /// Both password settings use the plain OpenWindow_ prefix rather than OpenRestartWindow_.
        /// </summary>
        public const string DATAKANRISHAPWD = "OpenWindow_DataKanrisyaPwd";             // 管理者パスワード設定
        public const string DATATANTOSHAPWD = "OpenWindow_DataTantosyaPwd";             // 担当者パスワード設定

        /// <summary>
        /// Unlike all other values, SUPPORTTIAWASE and MOVIEGUIDE stop at the underscore and hold
        /// only a prefix, with no window name after it.
        /// </summary>
        public const string SUPPORTTIAWASE = "OpenSupport_";                            // サポート問合せ
        public const string MOVIEGUIDE = "OpenGuide_";                                  // 動画ガイド
    }
}
