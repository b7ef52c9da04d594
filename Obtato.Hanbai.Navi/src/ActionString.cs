/*
 * Holds the command strings that tell which action a navigation menu item runs, grouped by menu
 * section. Each value takes one of three forms: OpenRestartWindow_ plus a number, OpenWindow_ plus
 * a number, or a word-only key such as OpenLayouter. These are const fields, so their values are
 * copied into the code that uses them when that code is compiled. Several names share one value,
 * so code that compares only the string cannot tell those names apart.
 */
namespace Obtato.Hanbai.Navi
{
    /// <summary>
    /// メニューから実行する処理の定義クラス
    /// </summary>
    internal sealed class ActionString
    {
        // 導入
        public const string SHINKISAKUSEI = "OpenRestartWindow_1";  //新規作成
        /// <summary>
        /// Same value as DATASENTAKU further down, and SHINKISAKUSEI above equals SHINKI. A switch
        /// can carry only one of each pair as a case label, because C# rejects two case labels with
        /// the same constant.
        /// </summary>
        public const string DATAOPEN = "OpenRestartWindow_2";        //データ選択
        /// <summary>
        /// Restore, like new-file, data selection and BACKUP, uses the OpenRestartWindow_ form. A
        /// test for the OpenWindow_ prefix matches none of these four values.
        /// </summary>
        public const string RESTORE = "OpenRestartWindow_8";     //リストア
        public const string KIHONJYOHO = "OpenWindow_3";           //基本情報
        public const string TANTOSHA = "OpenWindow_34";             //担当者の登録
        /// <summary>
        /// OpenWindow_9 is also the value of JISHAMEISETTEI in the master section, so both names
        /// resolve to the same string.
        /// </summary>
        public const string CHYOHYOJISHAMEI = "OpenWindow_9";       //帳票に表示する自社名
        public const string BUNRUI = "OpenWindow_36";               //分類
        public const string SOKO = "OpenWindow_152";                //倉庫
        public const string TOKUISAKI = "OpenWindow_17";            //得意先
        public const string SHIIRESAKI = "OpenWindow_21";           //仕入先
        public const string SHOHIN = "OpenWindow_25";               //商品
        public const string URIKAKEZAN = "OpenWindow_72";           //売掛金残高
        public const string KAIKAKEZAN = "OpenWindow_75";           //買掛金残高
        public const string DONYUJIZAIKO = "OpenWindow_151";        //導入時の在庫一括入力
        public const string SEIKYUSHIME = "OpenWindow_19";           //得意先毎の締日/請求
        public const string NYUKINKUBUN = "OpenWindow_20";          //入金区分
        /// <summary>
        /// Equal to KANKYOSETTEI in the common section, so the two are interchangeable wherever
        /// only the string is compared.
        /// </summary>
        public const string KANKYO = "OpenWindow_13";               //環境設定
        public const string SHIHARAISHIME = "OpenWindow_23";        //支払先毎の締日/支払
        public const string SHIHARAIKUBUN = "OpenWindow_24";        //支払区分
        // 売上
        public const string MITSUMORI = "OpenWindow_39";        //見積
        /// <summary>
        /// Numbers within a section are not in menu order (for example 39, 42, 55, 56, 46, 40
        /// here), so a neighbouring entry's number does not predict the value of a new one.
        /// </summary>
        public const string URIAGE = "OpenWindow_42";        //売上
        public const string SEIKYUSHIMEKIRI = "OpenWindow_55";        //請求締切
        public const string SEIKYUSHOHAKKO = "OpenWindow_56";        //請求書発行
        public const string NYUKIN = "OpenWindow_46";        //入金
        public const string JUCHU = "OpenWindow_40";        //注文
        public const string SEIKYUMEISAI = "OpenWindow_57";        //請求明細書
        public const string SHIWAKETENSO = "OpenWindow_6";        //仕訳転送
        public const string SETSHOHIN = "OpenWindow_27";        //セット商品
        public const string SEIKYUZAN = "OpenWindow_58";        //請求残
        public const string TOKUISAKIMOTOCHO = "OpenWindow_71";        //得意先元帳
        // 売上レポート
        public const string MITSUMORIMEISAI = "OpenWindow_79";        //見積明細書
        public const string MITSUMORIICHIRAN = "OpenWindow_78";        //見積一覧表
        public const string JUCHUMEISAI = "OpenWindow_80";        //注文明細書
        public const string SHUKKAYOTEIICHIRAN = "OpenWindow_171";        //出荷予定一覧表
        public const string URIAGEMEISAI = "OpenWindow_82";        //売上明細表
        public const string URIAGENIPPO = "OpenWindow_88";        //売上商品日報
        public const string URIAGEGEPPO = "OpenWindow_93";        //売上商品月報
        public const string URIAGESUII = "OpenWindow_97";        //売上商品推移表
        public const string URIAGEJUNI = "OpenWindow_99";        //売上商品順位表
        public const string URIAGEBUNSEKI = "OpenWindow_101";        //売上商品分析表
        public const string KAISHUYOTEI = "OpenWindow_60";        //回収予定一覧表
        public const string NYUKINYOTEI = "OpenWindow_61";        //入金予定一覧表
        public const string KAISHUJOKYO = "OpenWindow_62";        //回収状況一覧表
        public const string UKETORITEGATA = "OpenWindow_73";        //受取手形一覧表
        public const string UKETORIDENSAI = "OpenWindow_230";        //受取電子記録債権一覧表
        public const string NYUKINMEISAI = "OpenWindow_84";        //入金明細表
        public const string NYUKINNIPPO = "OpenWindow_90";        //入金方法日報
        public const string NYUKINGEPPO = "OpenWindow_95";        //入金方法月報
        public const string YOSANSUII = "OpenWindow_142";        //予算実績比較表（得意先別推移比較表）
        public const string YOSANTAIHI = "OpenWindow_143";        //予算対比表
        public const string URIAGESHIIRE = "OpenWindow_103";        //売上仕入明細表
        public const string SHOHIZEI = "OpenWindow_77";        //消費税集計表
        public const string PROJECTJISSEKIICHIRAN = "OpenWindow_162";        //PJ別得意先別残高一覧表
        // 仕入
        public const string HACCHU = "OpenWindow_41";        //発注
        public const string SHIIRE = "OpenWindow_44";        //仕入
        public const string SHIHARAISHIMEKIRI = "OpenWindow_63";        //支払締切
        public const string SHIHARAISHOHAKKO = "OpenWindow_64";        //支払予定通知書発行
        public const string SHIHARAI = "OpenWindow_48";        //支払
        public const string SHIHARAINAIYO = "OpenWindow_50";        //支払内訳
        public const string IKKATSUSHIHARAI = "OpenWindow_51";        //一括支払
        public const string FURIKOMIIRAI = "OpenWindow_52";        //振込依頼
        public const string SHIHARAIZAN = "OpenWindow_66";        //支払残
        public const string SHIIRESAKIMOTOCHO = "OpenWindow_74";        //仕入先元帳
        // 在庫
        public const string SHUKKO = "OpenWindow_53";        //出庫
        public const string SOKOIDOU = "OpenWindow_154";        //倉庫移動
        public const string GENKAKOUSHIN = "OpenWindow_155";        //原価更新
        public const string TANAOROSHI = "OpenWindow_111";        //棚卸
        public const string SEISAN = "OpenWindow_54";        //生産
        // 仕入在庫レポート
        public const string ZAIKOICHIRAN = "OpenWindow_104";        //在庫一覧表
        public const string ZAIKOKAKUNIN = "OpenWindow_106";        //在庫確認表
        public const string KOSEIZAIKOSHOKAI = "OpenWindow_110";        //構成品在庫照会
        // 事業所データ
        public const string KOSEIBUHIN = "OpenWindow_28";   //構成部品
        public const string HACCHUMEISAI = "OpenWindow_81";    //発注明細書
        public const string SHIIREMEISAI = "OpenWindow_83";    //仕入明細書
        public const string SHIIRENIPPO = "OpenWindow_89";    //仕入商品日報
        public const string SHIIREGEPPO = "OpenWindow_94";    //仕入商品月報
        public const string SHIIESUII = "OpenWindow_98";    //仕入商品推移表
        public const string SHIIREJUNI = "OpenWindow_100";    //仕入商品順位表
        public const string SHIIREBUNSEKI = "OpenWindow_102";    //仕入商品分析表
        public const string SHIHARAIYOTEI = "OpenWindow_68";    //支払予定一覧表
        public const string SHUKKINYOTEI = "OpenWindow_69";    //出金予定一覧表
        public const string SHIHARAIJOKYO = "OpenWindow_70";    //支払状況一覧表
        public const string SHIHARAITEGATA = "OpenWindow_76";    //支払手形一覧表
        public const string SHIHARAIDENSAI = "OpenWindow_231";    //支払電子記録債権一覧表
        public const string SHUKKINMEISAI = "OpenWindow_85";    //出金明細表
        public const string SHUKKINNIPPO = "OpenWindow_91";    //出金方法日報
        public const string SHUKKINGEPPO = "OpenWindow_96";    //出金方法月報
        public const string SHUKKOMEISAI = "OpenWindow_86";    //出庫明細表
        public const string SOKOIDOMEISAI = "OpenWindow_156";   //倉庫移動明細表
        public const string NYUSHUKKOMEISAI = "OpenWindow_105";   //入出庫明細表
        public const string ZAIKOSUII = "OpenWindow_107";   //在庫推移表
        public const string ZAIKOJUNI = "OpenWindow_108";   //在庫順位表
        public const string TAIRYUSHOHIN = "OpenWindow_109";   //滞留商品一覧表
        public const string SEISANMEISAI = "OpenWindow_87";    //生産明細表
        public const string SEISANNIPPO = "OpenWindow_92";    //生産日報
        //マスタ関連(ここからはPara付きのデータ種別による起動)
        public const string JISHAMEISETTEI = "OpenWindow_9";  //自社名設定
        // テスト用メニュー表示
        public const string LAYOUTER = "OpenLayouter";
        // 共通メニュー相当
        public const string KANKYOSETTEI = "OpenWindow_13";           //環境設定
        public const string BACKUP = "OpenRestartWindow_7";  //バックアップ
        /// <summary>
        /// SHINKI and DATASENTAKU repeat the values of SHINKISAKUSEI and DATAOPEN from the
        /// introduction section.
        /// </summary>
        public const string SHINKI = "OpenRestartWindow_1";  //新規作成
        public const string DATASENTAKU = "OpenRestartWindow_2";  //データを選択する

        // その他
        public const string FURIKOMIIRAIGINKO = "OpenWindow_35";  //振込依頼(銀行)
        public const string PROJECT = "OpenWindow_161";
        public const string TOKUISAKIYOSAN = "OpenWindow_139"; //得意先予算
        public const string SHOHINYOSAN = "OpenWindow_140"; //商品予算
        public const string TANTOSHAYOSAN = "OpenWindow_141"; //担当者予算
        /// <summary>
        /// Unlike every other numbered-form value, this one ends in a bare underscore with no
        /// number after it.
        /// </summary>
        public const string SUPPORTTIAWASE = "OpenSupport_"; 
        /// <summary>
        /// This value and the four after it have no underscore or number, so they match neither the
        /// OpenWindow_ nor the OpenRestartWindow_ prefix.
        /// </summary>
        public const string MOVIEGUIDE = "OpenMovieGuide";
        public const string INVOICETAIOGUIDE = "OpenInvoiceTaioGuide";
        public const string SHOHYOKANRI = "OpenShohyoKanri"; //納品書支払通知書送付管理
        public const string FACTORINGGUIDE = "OpenFactoringServiceGuide"; //売上債権譲渡ご紹介
        public const string YOSHINKANRIGUIDE = "OpenYoshinKanriServiceGuide"; //与信管理サービスご紹介

    }
}
