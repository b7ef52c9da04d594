/*
 * Converts the editor's 申告書B data to and from serializable snapshot classes so it can be stored
 * and loaded again. 申告書B_DBImage is the root: its constructor records the current data version and
 * creates six section images, and its Set and Get methods pass the same 申告書B to each section in
 * turn. 第一表_DBImage copies the values of data.Page1 (plus the root 提出年月日) into private fields and
 * back. 第二表_DBImage does the same for data.Page2Main, including a list of 雑所得等 rows converted by
 * two explicit operators. Set申告書B fills an image from live editor data, and Get申告書B writes stored
 * values into an existing 申告書B whose nested objects must already exist; 表示設定_DBImage only holds
 * display and period settings as plain properties.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel
{

    /// <summary>
    /// 申告書Bの保存用のModel
    /// </summary>
    public class 申告書Bデータベース_Model
    {

        /// <summary>
        /// 過去データ用
        /// </summary>
        public 申告書Bデータベース_Model() { }
    

        /// <summary>申告書BのDB登録用数値クラス</summary>
        [System.Serializable]
        public class 申告書B_DBImage
        {

            /// <summary>データバージョン番号</summary>
            public int dataVersion { get; set; }

            /// <summary>第一表欄</summary>
            public 第一表_DBImage 第一表 { get; set; }

            /// <summary>第二表欄</summary>
            public 第二表_DBImage 第二表 { get; set; }

            /// <summary>内訳所得欄</summary>
            public 内訳_所得_DBImage 内訳_所得 { get; set; }

            /// <summary>内訳控除欄</summary>
            public 内訳_控除_DBImage 内訳_控除 { get; set; }

            /// <summary>内訳扶養欄</summary>
            public 内訳_扶養_DBImage 内訳_扶養 { get; set; }

            /// <summary>内訳税金欄</summary>
            public 内訳_税金_DBImage 内訳_税金 { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public 申告書B_DBImage()
            {
                // A newly built image takes its version from the データベース設定.申告書B_データバージョン constant
                // at construction time; Set申告書B and Get申告書B never read or change it, so it stays
                // with the image through both directions of copying.
                dataVersion = データベース設定.申告書B_データバージョン;
                // All six section images are created up front because Set申告書B and Get申告書B call
                // into each of them without null checks; a section property that is set to null
                // afterwards would make those calls throw NullReferenceException.
                第一表 = new 第一表_DBImage();
                第二表 = new 第二表_DBImage();
                内訳_所得 = new 内訳_所得_DBImage();
                内訳_控除 = new 内訳_控除_DBImage();
                内訳_扶養 = new 内訳_扶養_DBImage();
                内訳_税金 = new 内訳_税金_DBImage();

                return;
            }

            /// <summary>
            /// 申告書データから値をセットする
            /// </summary>
            /// <param name="data">エディタに保存されているデータ</param>
            public void Set申告書B(申告書B data)
            {
                // Each section reads its own part of the same 申告書B. Of the sections shown, 第一表
                // reads data.Page1 and data.提出年月日, and 第二表 reads data.Page2Main.
                第一表.Set申告書B(data);
                第二表.Set申告書B(data);
                内訳_所得.Set申告書B(data);
                内訳_控除.Set申告書B(data);
                内訳_扶養.Set申告書B(data);
                内訳_税金.Set申告書B(data);

                return;
            }

            /// <summary>
            /// エディタにデータを反映
            /// </summary>
            /// <param name="data">エディタに保存されているデータ</param>
            public void Get申告書B(ref 申告書B data)
            {
                // data is passed by ref to every section, but none of the shown sections assigns a
                // new 申告書B to it; they write into the objects reachable from data, so the caller's
                // existing instance is updated in place.
                第一表.Get申告書B(ref data);
                第二表.Get申告書B(ref data);
                内訳_所得.Get申告書B(ref data);
                内訳_控除.Get申告書B(ref data);
                内訳_扶養.Get申告書B(ref data);
                内訳_税金.Get申告書B(ref data);

                return;
            }

        }

        /// <summary>表示設定欄のDB登録用数値クラス</summary>
        [System.Serializable]
        public class 表示設定_DBImage
        {
            /// <summary>会計期間_自</summary>
            public System.Nullable <System.DateTime> 会計期間_自 { get; set; }
            /// <summary>会計期間_至</summary>
            public System.Nullable <System.DateTime> 会計期間_至 { get; set; }
            /// <summary>データベースから読み込んだデータ内のマイナス値の表示形式</summary>
            public MinusSignType マイナス値の表示 { get; set; }
            /// <summary>不動産所得用紙貸借空欄印刷設定</summary>
            public bool 不動産所得用紙貸借空欄印刷設定 { get; set; }

            /// <summary>提出年月日</summary>
            public System.Nullable <System.DateTime> 提出年月日 { get; set; }

            /// <summary>保存年度</summary>
            public int 保存年度ID { get; set; }

            /// <summary>携帯電話番号・市外局番</summary>
            public string 携帯電話番号_市外局番 { get; set; }
            /// <summary>携帯電話番号・市内局番</summary>
            public string 携帯電話番号_市内局番 { get; set; }
            /// <summary>携帯電話番号・加入者番号</summary>
            public string 携帯電話番号_加入者番号 { get; set; }

        }

    }


    /// <summary>申告書Bの第一表のDB登録用数値クラス</summary>
    [System.Serializable]
    public class 第一表_DBImage
    {
        #region 項目

        #region 第一表


        /// <summary>
        /// 税務署長名
        /// </summary>
        private string 税務署長;

        /// <summary>
        /// 提出年月日(年の部分に和暦・西暦どちらも使用可能)
        /// </summary>
        private System.Nullable<System.DateTime> 提出年月日;

        /// <summary>
        /// 納税地の選択
        /// </summary>
        private System.Nullable<申告書BPage1納税地種別> 納税地種別;

        /// <summary>
        /// 納税地の郵便番号の記載(上段)
        /// </summary>
        private string 郵便番号_郵便区番号;

        /// <summary>
        /// 納税地の郵便番号の記載(下段)
        /// </summary>
        private string 郵便番号_町域番号;

        /// <summary>
        /// 納税地の記載(事務所所在地)(上段)
        /// </summary>
        private string 事務所所在地_上段;

        /// <summary>
        /// 納税地の記載(事務所所在地)(下段)
        /// </summary>
        private string 事務所所在地_下段;

        /// <summary>
        /// 住所の記載(上段)
        /// </summary>
        private string 住所_上段;

        /// <summary>
        /// 住所の記載(下段)
        /// </summary>
        private string 住所_下段;

        /// <summary>
        /// 平成XX年1月1日の住所を編集するか
        /// </summary>
        private bool 平成XX年1月1日の住所_編集;

        /// <summary>
        /// 平成XX年1月1日の住所の記載(上段)
        /// </summary>
        private string 平成XX年1月1日の住所_上段;

        /// <summary>
        /// 平成XX年1月1日の住所の記載(下段)
        /// </summary>
        private string 平成XX年1月1日の住所_下段;

        /// <summary>
        /// フリガナ
        /// </summary>
        private string フリガナ;

        /// <summary>
        /// 氏名(漢字)
        /// </summary>
        private string 氏名;

        /// <summary>
        /// 性別
        /// </summary>
        private 申告書BPage1性別 性別;

        /// <summary>
        /// 職業
        /// </summary>
        private string 職業;

        /// <summary>
        /// 屋号
        /// </summary>
        private string 屋号;

        /// <summary>
        /// 世帯主氏名
        /// </summary>
        private string 世帯主氏名;

        /// <summary>
        /// 世帯主から見た続柄
        /// </summary>
        private string 続柄;

        /// <summary>
        /// 生年月日
        /// </summary>
        private System.Nullable<System.DateTime> 生年月日;

        /// <summary>
        /// 明年より住所を変更する場合に送付不要か
        /// </summary>
        private bool 翌年以降送付不要;

        /// <summary>
        /// 電話番号の種別
        /// </summary>
        private 申告書BPage1電話番号種別 電話番号種別;

        /// <summary>
        /// 電話番号(市外局番)
        /// </summary>
        private string 電話番号_市外局番;

        /// <summary>
        /// 電話番号(市内局番)
        /// </summary>
        private string 電話番号_市内局番;

        /// <summary>
        /// 電話番号(加入者番号)
        /// </summary>
        private string 電話番号_加入者番号;

        /// <summary>
        /// 事業主番号
        /// </summary>
        private string 事業主番号;

        /// <summary>事業、営業等・アを編集中か</summary>
        private bool 事業_営業等_ア_編集;
        /// <summary>事業、営業等・ア</summary>
        private System.Nullable<decimal> 事業_営業等_ア;

        /// <summary>事業、農業・イを編集中か</summary>
        private bool 事業_農業_イ_編集;
        /// <summary>事業、農業・イ</summary>
        private System.Nullable<decimal> 事業_農業_イ;

        /// <summary>利子・エ</summary>
        private System.Nullable<decimal> 利子_エ;

        /// <summary>給与・カ</summary>
        private System.Nullable<decimal> 給与_カ;

        /// <summary>事業、営業等・01を編集中か</summary>
        private bool 事業_営業等_01_編集;
        /// <summary>事業、営業等・01</summary>
        private System.Nullable<decimal> 事業_営業等_01;

        /// <summary>事業、農業・02を編集中か</summary>
        private bool 事業_農業_02_編集;
        /// <summary>事業、農業・02</summary>
        private System.Nullable<decimal> 事業_農業_02;

        /// <summary>給与・06を編集中か</summary>
        private bool 給与_06_編集;
        /// <summary>給与・06</summary>
        private System.Nullable<decimal> 給与_06;

        /// <summary>総合譲渡・一時・08を編集中か</summary>
        private bool 総合譲渡_一時_08_編集;
        /// <summary>総合譲渡・一時・08</summary>
        private System.Nullable<decimal> 総合譲渡_一時_08;

        /// <summary>合計・09を編集中か</summary>
        private bool 合計_09_編集;
        /// <summary>合計・09</summary>
        private System.Nullable<decimal> 合計_09;


        /// <summary>雑損控除・10を編集中か</summary>
        private bool 雑損控除_10_編集;
        /// <summary>雑損控除・10</summary>
        private System.Nullable<decimal> 雑損控除_10;

        /// <summary>医療費控除・11を編集中か</summary>
        private bool 医療費控除_11_編集;
        /// <summary>医療費控除・11</summary>
        private System.Nullable<decimal> 医療費控除_11;

        /// <summary>生命保険料控除・14を編集中か</summary>
        private bool 生命保険料控除_14_編集;
        /// <summary>生命保険料控除・14</summary>
        private System.Nullable<decimal> 生命保険料控除_14;

        /// <summary>地震保険料控除・15を編集中か</summary>
        private bool 地震保険料控除_15_編集;
        /// <summary>地震保険料控除・15</summary>
        private System.Nullable<decimal> 地震保険料控除_15;

        /// <summary>寄附金控除・16を編集中か</summary>
        private bool 寄附金控除_16_編集;
        /// <summary>寄附金控除・16</summary>
        private System.Nullable<decimal> 寄附金控除_16;

        /// <summary>寡婦寡夫控除・18を編集中か</summary>
        private bool 寡婦寡夫控除_18_編集;
        /// <summary>寡婦寡夫控除・18</summary>
        private System.Nullable<decimal> 寡婦寡夫控除_18;

        /// <summary>勤労学生障害者控除・19 20を編集中か</summary>
        private bool 勤労学生障害者控除_19_20_編集;
        /// <summary>勤労学生障害者控除・19 20</summary>
        private System.Nullable<decimal> 勤労学生障害者控除_19_20;

        /// <summary>配偶者特別控除・22を編集中か</summary>
        private bool 配偶者特別控除_22_編集;
        /// <summary>配偶者特別控除・22</summary>
        private System.Nullable<decimal> 配偶者特別控除_22;

        /// <summary>課税対象所得金額・26を編集中か</summary>
        private bool 課税対象所得金額_26_編集;
        /// <summary>課税対象所得金額・26</summary>
        private System.Nullable<decimal> 課税対象所得金額_26;

        /// <summary>(上の26に)対する租税・27を編集中か</summary>
        private bool 上の26に対する租税_27_編集;
        /// <summary>(上の26に)対する租税・27</summary>
        private System.Nullable<decimal> 上の26に対する租税_27;

        /// <summary>配当控除・28を編集中か</summary>
        private bool 配当控除_28_編集;
        /// <summary>配当控除・28</summary>
        private System.Nullable<decimal> 配当控除_28;

        /// <summary>税額控除・名称・29</summary>
        private string 税額控除_名称_29;
        /// <summary>税額控除・区分・29</summary>
        private System.Nullable<decimal> 税額控除_区分_29;
        /// <summary>税額控除・金額・29</summary>
        private System.Nullable<decimal> 税額控除_金額_29;

        /// <summary>住宅借入金等特別控除・30</summary>
        private System.Nullable<decimal> 住宅借入金等特別控除_30;

        /// <summary>政党等寄附金特別控除・31</summary>
        private System.Nullable<decimal> 政党等寄附金特別控除_31;

        /// <summary>住宅耐震改修特別控除等・区分</summary>
        private System.Nullable<decimal> 住宅耐震改修特別控除等_区分;

        /// <summary>住宅耐震改修特別控除等・金額</summary>
        private System.Nullable<decimal> 住宅耐震改修特別控除等_金額;

        /// <summary>住宅耐震改修特別控除等・「適用するため」のチェック</summary>
        private bool 住宅耐震改修特別控除等_適用;

        /// <summary>住宅特定改修・「適用するため」のチェック</summary>
        private bool 住宅特定改修_適用;

        /// <summary>認定長期優良・「適用するため」のチェック</summary>
        private bool 認定長期優良_適用;

        /// <summary>予定納税額・41</summary>
        private System.Nullable<decimal> 予定納税額_41;

        /// <summary>雑所得等の源泉徴収合計額・47</summary>
        private System.Nullable<decimal> 雑所得等の源泉徴収合計額_47;

        /// <summary>未納付の源泉徴収税額・48</summary>
        private System.Nullable<decimal> 未納付の源泉徴収税額_48;

        /// <summary>本年分差引繰越損失額・49</summary>
        private System.Nullable<decimal> 本年分差引繰越損失額_49;

        /// <summary>平均課税対象金額・50を編集中か</summary>
        private bool 平均課税対象金額_50_編集;
        /// <summary>平均課税対象金額・50</summary>
        private System.Nullable<decimal> 平均課税対象金額_50;

        /// <summary>変動、臨時所得金額・区分を編集中か</summary>
        private bool 変動臨時所得金額_区分_編集;
        /// <summary>変動、臨時所得金額・区分</summary>
        private System.Nullable<decimal> 変動臨時所得金額_区分;

        /// <summary>変動、臨時所得金額・金額を編集中か</summary>
        private bool 変動臨時所得金額_金額_編集;
        /// <summary>変動、臨時所得金額・金額</summary>
        private System.Nullable<decimal> 変動臨時所得金額_金額;

        /// <summary>銀行等の名称</summary>
        private string 銀行名;

        /// <summary>銀行等の区分</summary>
        private System.Nullable<申告書BPage1銀行区分> 銀行区分;

        /// <summary>本支店等の名称</summary>
        private string 本支店名;

        /// <summary>本支店等の区分</summary>
        private System.Nullable<申告書BPage1本支店区分> 本支店区分;

        /// <summary>郵便局名等</summary>
        private string 郵便局名;

        /// <summary>預金の種類</summary>
        private System.Nullable<申告書BPage1預金種類> 預金種類;

        /// <summary>預金種類・その他</summary>
        private string 預金種類_その他;

        /// <summary>口座記号番号</summary>
        private string 口座記号番号;

        /// <summary>所得税法第30条(退職所得)に書面が届出出ているか</summary>
        private bool 第30条_書面届出有;

        /// <summary>所得税法第33条(譲渡所得)に書面が届出出ているか</summary>
        private bool 第33条_書面届出有;


        #endregion

        #region 予備

        #endregion


        #endregion


        #region  申告書データからセット


        /// <summary>
        /// 申告書データから値をセットする
        /// </summary>
        /// <param name="data"></param>
        public void Set申告書B(申告書B data)
        {
            // Page1 is fetched once and every later read goes through this local, so data and
            // data.Page1 must both be non-null before this method is called.
            申告書BPage1 page1 = data.Page1;


            // These values are copied as they are, with no conversion or validation; nullable
            // types stay nullable, so a blank editor entry is stored as null rather than as a
            // default value.
            税務署長 = page1.税務署長;
            // The submission date is the one value in this section read from the root 申告書B instead
            // of from Page1; Get申告書B writes it back to the same place.
            提出年月日 = data.提出年月日;
            // 納税地 is a nested object on Page1; its 種別 is a nullable enum, so "not chosen" survives
            // the round trip as null.
            納税地種別 = page1.納税地.種別;
            郵便番号_郵便区番号 = page1.郵便番号_郵便区番号;
            郵便番号_町域番号 = page1.郵便番号_町域番号;
            // These Page1 members are objects holding their text in Value; only the string is kept
            // in the image, so every such wrapper on Page1 must be non-null when this runs, and
            // again when Get申告書B writes the text back into it.
            事務所所在地_上段 = page1.納税地.事務所所在地_上段.Value;
            事務所所在地_下段 = page1.納税地.事務所所在地_下段.Value;
            住所_上段 = page1.住所_上段.Value;
            住所_下段 = page1.住所_下段.Value;
            // The edit flag and both address lines are stored unconditionally, so lines entered
            // earlier are kept even when the flag is false.
            平成XX年1月1日の住所_編集 = page1.平成XX年1月1日の住所_編集;
            平成XX年1月1日の住所_上段 = page1.平成XX年1月1日の住所_上段.Value;
            平成XX年1月1日の住所_下段 = page1.平成XX年1月1日の住所_下段.Value;
            フリガナ = page1.フリガナ.Value;
            氏名 = page1.氏名.Value;
            性別 = page1.性別;
            職業 = page1.職業.Value;
            屋号 = page1.屋号.Value;
            世帯主氏名 = page1.世帯主氏名.Value;
            続柄 = page1.続柄.Value;
            生年月日 = page1.生年月日;
            翌年以降送付不要 = page1.翌年以降送付不要;
            電話番号種別 = page1.電話番号種別;
            電話番号_市外局番 = page1.電話番号_市外局番.Value;
            電話番号_市内局番 = page1.電話番号_市内局番.Value;
            電話番号_加入者番号 = page1.電話番号_加入者番号.Value;
            事業主番号 = page1.事業主番号;

            #region 所得金額等
            // Values that have a _編集 flag are stored as pairs: the flag records that the amount
            // was being edited, and saving both together means a hand-entered amount comes back
            // with its flag. Amounts are nullable decimals, so an empty box stays null and is not
            // confused with 0.
            事業_営業等_ア_編集 = page1.収入金額等.事業_営業等_ア_編集;
            事業_営業等_ア = page1.収入金額等.事業_営業等_ア;
            事業_農業_イ_編集 = page1.収入金額等.事業_農業_イ_編集;
            事業_農業_イ = page1.収入金額等.事業_農業_イ;

            // 利子_エ and 給与_カ have no edit flag in this image; only their amounts are kept.
            利子_エ = page1.収入金額等.利子_エ;
            給与_カ = page1.収入金額等.給与_カ;

            事業_営業等_01_編集 = page1.所得金額.事業_営業等_01_編集;
            事業_営業等_01 = page1.所得金額.事業_営業等_01;

            事業_農業_02_編集 = page1.所得金額.事業_農業_02_編集;
            事業_農業_02 = page1.所得金額.事業_農業_02;

            給与_06_編集 = page1.所得金額.給与_06_編集;
            給与_06 = page1.所得金額.給与_06;


            総合譲渡_一時_08_編集 = page1.所得金額.総合譲渡_一時_08_編集;
            総合譲渡_一時_08 = page1.所得金額.総合譲渡_一時_08;

            合計_09_編集 = page1.所得金額.合計_09_編集;
            合計_09 = page1.所得金額.合計_09;

            #endregion

            #region 所得から差し引かれる金額

            // The deduction section follows the same flag-plus-amount pairing as the income
            // section, read from page1.差引金額.
            雑損控除_10_編集 = page1.差引金額.雑損控除_10_編集;
            雑損控除_10 = page1.差引金額.雑損控除_10;

            医療費控除_11_編集 = page1.差引金額.医療費控除_11_編集;
            医療費控除_11 = page1.差引金額.医療費控除_11;

            生命保険料控除_14_編集 = page1.差引金額.生命保険料控除_14_編集;
            生命保険料控除_14 = page1.差引金額.生命保険料控除_14;

            地震保険料控除_15_編集 = page1.差引金額.地震保険料控除_15_編集;
            地震保険料控除_15 = page1.差引金額.地震保険料控除_15;

            寄附金控除_16_編集 = page1.差引金額.寄附金控除_16_編集;
            寄附金控除_16 = page1.差引金額.寄附金控除_16;

            寡婦寡夫控除_18_編集 = page1.差引金額.寡婦寡夫控除_18_編集;
            寡婦寡夫控除_18 = page1.差引金額.寡婦寡夫控除_18;

            勤労学生障害者控除_19_20_編集 = page1.差引金額.勤労学生障害者控除_19_20_編集;
            勤労学生障害者控除_19_20 = page1.差引金額.勤労学生障害者控除_19_20;

            配偶者特別控除_22_編集 = page1.差引金額.配偶者特別控除_22_編集;
            配偶者特別控除_22 = page1.差引金額.配偶者特別控除_22;

            #endregion

            #region 税金の計算

            // The tax calculation section is read from page1.税金の計算, again with a flag stored next
            // to each amount that has one.
            課税対象所得金額_26_編集 = page1.税金の計算.課税対象所得金額_26_編集;
            課税対象所得金額_26 = page1.税金の計算.課税対象所得金額_26;

            上の26に対する租税_27_編集 = page1.税金の計算.上の26に対する租税_27_編集;
            上の26に対する租税_27 = page1.税金の計算.上の26に対する租税_27;

            配当控除_28_編集 = page1.税金の計算.配当控除_28_編集;
            配当控除_28 = page1.税金の計算.配当控除_28;

            // The 29 deduction name is a wrapper and is unwrapped through Value; its 区分 and 金額 are
            // plain nullable decimals.
            税額控除_名称_29 = page1.税金の計算.税額控除_名称_29.Value;
            税額控除_区分_29 = page1.税金の計算.税額控除_区分_29;
            税額控除_金額_29 = page1.税金の計算.税額控除_金額_29;

            住宅借入金等特別控除_30 = page1.税金の計算.住宅借入金等特別控除_30;

            政党等寄附金特別控除_31 = page1.税金の計算.政党等寄附金特別控除_31;

            // The three 住宅耐震改修特別控除等 values are kept separately, with its 適用 checkbox as a plain
            // bool next to the 住宅特定改修 and 認定長期優良 checkboxes.
            住宅耐震改修特別控除等_区分 = page1.税金の計算.住宅耐震改修特別控除等_区分;
            住宅耐震改修特別控除等_金額 = page1.税金の計算.住宅耐震改修特別控除等_金額;
            住宅耐震改修特別控除等_適用 = page1.税金の計算.住宅耐震改修特別控除等_適用;

            住宅特定改修_適用 = page1.税金の計算.住宅特定改修_適用;

            認定長期優良_適用 = page1.税金の計算.認定長期優良_適用;

            予定納税額_41 = page1.税金の計算.予定納税額_41;

            #endregion

            #region その他

            // In the その他 section, items 47 to 49 are stored as amounts only, while 50 and both
            // 変動臨時所得金額 values carry edit flags.
            雑所得等の源泉徴収合計額_47 = page1.その他.雑所得等の源泉徴収合計額_47;
            未納付の源泉徴収税額_48 = page1.その他.未納付の源泉徴収税額_48;
            本年分差引繰越損失額_49 = page1.その他.本年分差引繰越損失額_49;

            平均課税対象金額_50_編集 = page1.その他.平均課税対象金額_50_編集;
            平均課税対象金額_50 = page1.その他.平均課税対象金額_50;
            変動臨時所得金額_区分_編集 = page1.その他.変動臨時所得金額_区分_編集;
            変動臨時所得金額_区分 = page1.その他.変動臨時所得金額_区分;
            変動臨時所得金額_金額_編集 = page1.その他.変動臨時所得金額_金額_編集;
            変動臨時所得金額_金額 = page1.その他.変動臨時所得金額_金額;
            #endregion


            // Bank details are read straight from page1 without Value unwrapping; 銀行区分, 本支店区分 and
            // 預金種類 are nullable enums, so an unselected choice is stored as null.
            銀行名 = page1.銀行名;
            銀行区分 = page1.銀行区分;
            本支店名 = page1.本支店名;
            本支店区分 = page1.本支店区分;

            郵便局名 = page1.郵便局名;

            預金種類 = page1.預金種類;
            預金種類_その他 = page1.預金種類_その他;

            口座記号番号 = page1.口座記号番号;

            // Each of the two 書面届出 checkboxes is a bool and is stored as it is.
            第30条_書面届出有 = page1.第30条_書面届出有;
            第33条_書面届出有 = page1.第33条_書面届出有;


        }

        #endregion

        #region  申告書データにセット
        /// <summary>
        /// 申告書データにセットする
        /// </summary>
        /// <param name="data"></param>
        public void Get申告書B(ref 申告書B data)
        {
            // Nothing is created here: every write targets objects already present on data.Page1,
            // so Page1 and its nested 納税地, 収入金額等, 所得金額, 差引金額, 税金の計算 and その他 objects must exist
            // beforehand.
            申告書BPage1 page1 = data.Page1;


            // Each assignment mirrors one in Set申告書B; a value that is declared as a field but
            // assigned in only one of the two methods is not carried across a save and load.
            page1.税務署長 = 税務署長;
            data.提出年月日 = 提出年月日;
            page1.納税地.種別 = 納税地種別;
            page1.郵便番号_郵便区番号 = 郵便番号_郵便区番号;
            page1.郵便番号_町域番号 = 郵便番号_町域番号;
            // For wrapped members the stored string is written into Value of the wrapper already
            // on Page1, leaving the wrapper object itself in place.
            page1.納税地.事務所所在地_上段.Value = 事務所所在地_上段;
            page1.納税地.事務所所在地_下段.Value = 事務所所在地_下段;
            page1.住所_上段.Value = 住所_上段;
            page1.住所_下段.Value = 住所_下段;
            page1.平成XX年1月1日の住所_編集 = 平成XX年1月1日の住所_編集;
            page1.平成XX年1月1日の住所_上段.Value = 平成XX年1月1日の住所_上段;
            page1.平成XX年1月1日の住所_下段.Value = 平成XX年1月1日の住所_下段;
            page1.フリガナ.Value = フリガナ;
            page1.氏名.Value = 氏名;
            page1.性別 = 性別;
            page1.職業.Value = 職業;
            page1.屋号.Value = 屋号;
            page1.世帯主氏名.Value = 世帯主氏名;
            page1.続柄.Value = 続柄;
            page1.生年月日 = 生年月日;
            page1.電話番号種別 = 電話番号種別;
            page1.電話番号_市外局番.Value = 電話番号_市外局番;
            page1.電話番号_市内局番.Value = 電話番号_市内局番;
            page1.電話番号_加入者番号.Value = 電話番号_加入者番号;
            page1.事業主番号 = 事業主番号;
            page1.翌年以降送付不要 = 翌年以降送付不要;

            #region 所得金額等
            // Flag and amount pairs are restored together, so an amount typed by hand comes back
            // with the flag that marks it as edited.
            page1.収入金額等.事業_営業等_ア_編集 = 事業_営業等_ア_編集;
            page1.収入金額等.事業_営業等_ア = 事業_営業等_ア;
            page1.収入金額等.事業_農業_イ_編集 = 事業_農業_イ_編集;
            page1.収入金額等.事業_農業_イ = 事業_農業_イ;

            page1.収入金額等.利子_エ = 利子_エ;
            page1.収入金額等.給与_カ = 給与_カ;

            page1.所得金額.事業_営業等_01_編集 = 事業_営業等_01_編集;
            page1.所得金額.事業_営業等_01 = 事業_営業等_01;

            page1.所得金額.事業_農業_02_編集 = 事業_農業_02_編集;
            page1.所得金額.事業_農業_02 = 事業_農業_02;

            page1.所得金額.給与_06_編集 = 給与_06_編集;
            page1.所得金額.給与_06 = 給与_06;


            page1.所得金額.総合譲渡_一時_08_編集 = 総合譲渡_一時_08_編集;
            page1.所得金額.総合譲渡_一時_08 = 総合譲渡_一時_08;

            page1.所得金額.合計_09_編集 = 合計_09_編集;
            page1.所得金額.合計_09 = 合計_09;

            #endregion

            #region 所得から差し引かれる金額

            page1.差引金額.雑損控除_10_編集 = 雑損控除_10_編集;
            page1.差引金額.雑損控除_10 = 雑損控除_10;

            page1.差引金額.医療費控除_11_編集 = 医療費控除_11_編集;
            page1.差引金額.医療費控除_11 = 医療費控除_11;

            page1.差引金額.生命保険料控除_14_編集 = 生命保険料控除_14_編集;
            page1.差引金額.生命保険料控除_14 = 生命保険料控除_14;

            page1.差引金額.地震保険料控除_15_編集 = 地震保険料控除_15_編集;
            page1.差引金額.地震保険料控除_15 = 地震保険料控除_15;

            page1.差引金額.寄附金控除_16_編集 = 寄附金控除_16_編集;
            page1.差引金額.寄附金控除_16 = 寄附金控除_16;

            page1.差引金額.寡婦寡夫控除_18_編集 = 寡婦寡夫控除_18_編集;
            page1.差引金額.寡婦寡夫控除_18 = 寡婦寡夫控除_18;

            page1.差引金額.勤労学生障害者控除_19_20_編集 = 勤労学生障害者控除_19_20_編集;
            page1.差引金額.勤労学生障害者控除_19_20 = 勤労学生障害者控除_19_20;

            page1.差引金額.配偶者特別控除_22_編集 = 配偶者特別控除_22_編集;
            page1.差引金額.配偶者特別控除_22 = 配偶者特別控除_22;

            #endregion

            #region 税金の計算

            page1.税金の計算.課税対象所得金額_26_編集 = 課税対象所得金額_26_編集;
            page1.税金の計算.課税対象所得金額_26 = 課税対象所得金額_26;

            page1.税金の計算.上の26に対する租税_27_編集 = 上の26に対する租税_27_編集;
            page1.税金の計算.上の26に対する租税_27 = 上の26に対する租税_27;

            page1.税金の計算.配当控除_28_編集 = 配当控除_28_編集;
            page1.税金の計算.配当控除_28 = 配当控除_28;

            // The 29 name is written back through Value; its 区分 and 金額 are assigned directly.
            page1.税金の計算.税額控除_名称_29.Value = 税額控除_名称_29;
            page1.税金の計算.税額控除_区分_29 = 税額控除_区分_29;
            page1.税金の計算.税額控除_金額_29 = 税額控除_金額_29;

            page1.税金の計算.住宅借入金等特別控除_30 = 住宅借入金等特別控除_30;

            page1.税金の計算.政党等寄附金特別控除_31 = 政党等寄附金特別控除_31;

            page1.税金の計算.住宅耐震改修特別控除等_区分 = 住宅耐震改修特別控除等_区分;
            page1.税金の計算.住宅耐震改修特別控除等_金額 = 住宅耐震改修特別控除等_金額;
            page1.税金の計算.住宅耐震改修特別控除等_適用 = 住宅耐震改修特別控除等_適用;

            page1.税金の計算.住宅特定改修_適用 = 住宅特定改修_適用;

            page1.税金の計算.認定長期優良_適用 = 認定長期優良_適用;

            page1.税金の計算.予定納税額_41 = 予定納税額_41;

            #endregion




            #region その他

            // The その他 values are restored with the same flag pairing used when they were read.
            page1.その他.雑所得等の源泉徴収合計額_47 = 雑所得等の源泉徴収合計額_47;
            page1.その他.未納付の源泉徴収税額_48 = 未納付の源泉徴収税額_48;
            page1.その他.本年分差引繰越損失額_49 = 本年分差引繰越損失額_49;

            page1.その他.平均課税対象金額_50_編集 = 平均課税対象金額_50_編集;
            page1.その他.平均課税対象金額_50 = 平均課税対象金額_50;
            page1.その他.変動臨時所得金額_区分_編集 = 変動臨時所得金額_区分_編集;
            page1.その他.変動臨時所得金額_区分 = 変動臨時所得金額_区分;
            page1.その他.変動臨時所得金額_金額_編集 = 変動臨時所得金額_金額_編集;
            page1.その他.変動臨時所得金額_金額 = 変動臨時所得金額_金額;
            #endregion

            // Bank, branch, post office, deposit type and account number are assigned directly,
            // including any null enum choices.
            page1.銀行名 = 銀行名;
            page1.銀行区分 = 銀行区分;

            page1.本支店名 = 本支店名;
            page1.本支店区分 = 本支店区分;

            page1.郵便局名 = 郵便局名;

            page1.預金種類 = 預金種類;
            page1.預金種類_その他 = 預金種類_その他;

            page1.口座記号番号 = 口座記号番号;

            // The 書面届出 checkboxes are the last values restored for this section.
            page1.第30条_書面届出有 = 第30条_書面届出有;
            page1.第33条_書面届出有 = 第33条_書面届出有;


        }

        #endregion
    }

    /// <summary>申告書Bの第二表のDB登録用数値クラス</summary>
    [System.Serializable]
    public class 第二表_DBImage
    {
        /// <summary>
        /// 保存可能な雑所得等の数
        /// </summary>
        const int 雑所得等の保存数 = 4;

        #region 編集項目

        #region 第二表

        /// <summary>
        /// 所得税の特例の適用を受けるための条文等
        /// </summary>
        string 特例適用条文等;

        /// <summary>
        /// 雑所得等
        /// </summary>
        List<雑所得等> _雑所得等;
        
        /// <summary>
        /// 個人事業税の納付の希望があるか
        /// </summary>
        bool 給与から差引き;

        /// <summary>
        /// 個人事業税の納付を自分でするか
        /// </summary>
        bool 自分で納付;

        #region 別居の控除対象者

        /// <summary>
        /// 氏名
        /// </summary>
        string 別居控除対象者等_氏名;

        /// <summary>
        /// 住所(上段)
        /// </summary>
        string 別居控除対象者等_住所_上段;

        /// <summary>
        /// 住所(下段)
        /// </summary>
        string 別居控除対象者等_住所_下段;

        /// <summary>
        /// 氏名
        /// </summary>
        string 控除対象配偶者とした専従者_氏名;

        /// <summary>
        /// 控除対象配偶者とした専従者_給与
        /// </summary>
        System.Nullable<decimal> 控除対象配偶者とした専従者_給与;

        #region 税額控除に記載した事項

        /// <summary>
        /// 住民税・非居住者に係る住民税の課税の特例
        /// </summary>
        System.Nullable<decimal> 住民税_非居住者特例;

        /// <summary>
        /// 住民税・配当割額控除額
        /// </summary>
        System.Nullable<decimal> 住民税_配当割額控除額;

        /// <summary>
        /// 住民税・株式等割額控除額
        /// </summary>
        System.Nullable<decimal> 住民税_株式等割額控除額;

        /// <summary>
        /// 寄附金税額控除の対象となった寄附金・(都道府県、市区町村に対するもの)
        /// </summary>
        System.Nullable<decimal> 寄附金税額控除_都道府県市区町村;

        /// <summary>
        /// 寄附金税額控除の対象となった寄附金・(都道府県共同募金会、日本赤十字社などにするもの)
        /// </summary>
        System.Nullable<decimal> 寄附金税額控除_募金等;

        /// <summary>
        /// 条例指定分・都道府県
        /// </summary>
        System.Nullable<decimal> 条例指定分_都道府県;

        /// <summary>
        /// 条例指定分・市区町村
        /// </summary>
        System.Nullable<decimal> 条例指定分_市区町村;
        #endregion

        #region 事業税に記載した事項

        /// <summary>
        /// 非課税所得・番号
        /// </summary>
        System.Nullable<decimal> 事業税_非課税所得_番号;

        /// <summary>
        /// 非課税所得・所得金額
        /// </summary>
        System.Nullable<decimal> 事業税_非課税所得_所得金額;

        /// <summary>
        /// 不動産所得
        /// </summary>
        System.Nullable<decimal> 事業税_不動産所得;

        /// <summary>
        /// 譲渡損失など
        /// </summary>
        System.Nullable<decimal> 事業税_譲渡損失など;

        #endregion

        /// <summary>
        /// 前年中の開廃業区分
        /// </summary>
        System.Nullable<申告書BPage2前年中の開廃業区分> 前年中の開廃業_区分;

        /// <summary>
        /// 前年中の開廃業年月日
        /// </summary>
        System.Nullable<System.DateTime> 前年中の開廃業_年月日;

        /// <summary>
        /// 前年中の開廃業_他都道府県事務所
        /// </summary>
        bool 前年中の開廃業_他都道府県事務所;

        #endregion

        #endregion
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 第二表_DBImage()
        {
            // A new image starts with 雑所得等の保存数 empty rows (4), so a freshly built image already
            // has that many entries before Set申告書B replaces them.
            _雑所得等 = new List<雑所得等>();
            // For 雑所得等の保存数 = 4 this adds rows at indexes 0 through 3, each with null text and null
            // amounts.
            for (int i = 0; i < 雑所得等の保存数; i++)
            {
                _雑所得等.Add(new 雑所得等());
            }
        }


        #region インナークラス

        /// <summary>
        /// 雑所得等の記載項目
        /// </summary>
        [System.Serializable]
        public class 雑所得等
        {
            /// <summary>
            /// 所得の種類
            /// </summary>
            public string 所得種類 { get; set; }

            /// <summary>
            /// 場所
            /// </summary>
            public string 場所 { get; set; }

            /// <summary>
            /// 収入金額
            /// </summary>
            public System.Nullable<decimal> 収入金額{ get; set; }

            /// <summary>
            /// 必要経費
            /// </summary>
            public System.Nullable<decimal> 必要経費 { get; set; }

            /// <summary>
            /// Converts an editor row into a stored row: 所得種類 is unwrapped through Value, and 場所
            /// and both amounts are copied directly; data and its 所得種類 wrapper must be non-null.
            /// </summary>
            public static explicit operator 雑所得等(申告書BPage2雑所得等 data)
            {
                return new 雑所得等() { 所得種類 = data.所得種類.Value , 場所 = data.場所 , 収入金額 = data.収入金額 , 必要経費 = data.必要経費  };

            }

            /// <summary>
            /// Converts a stored row back into a new editor row that Get申告書B places in the list.
            /// </summary>
            public static explicit operator 申告書BPage2雑所得等(雑所得等 data)
            {
                // `所得種類 = { Value = ... }` is a nested object initializer: it does not create a
                // wrapper, it sets Value on the one the 申告書BPage2雑所得等 constructor created, so that
                // constructor must create it.
                return new 申告書BPage2雑所得等() { 所得種類 = { Value =  data.所得種類 } , 場所 = data.場所 , 収入金額 = data.収入金額 , 必要経費 = data.必要経費 };

            }

        }

        #endregion

        #region 申告書データからセット

        /// <summary>
        /// 申告書データから値をセットする
        /// </summary>
        /// <param name="data"></param>
        public void Set申告書B(申告書B data)
        {
            // As in 第一表, the page is fetched once, so data.Page2Main must be non-null.
            申告書BPage2 page2Main = data.Page2Main;

            特例適用条文等 = page2Main.特例適用条文等;

            // The list is cleared before refilling, so the stored count follows the source list
            // rather than 雑所得等の保存数. For example, 6 source rows give 6 stored rows, and 0 source
            // rows leave the list empty, dropping the 4 rows made by the constructor.
            _雑所得等.Clear();
            foreach (申告書BPage2雑所得等 item in page2Main.雑所得等)
            {
                // Each row goes through the explicit operator above, so the image holds its own
                // copies of the values, not the editor's row objects.
                _雑所得等.Add((雑所得等)item);
            }
            
            // Both payment choices for the business tax are stored as separate bools.
            給与から差引き = page2Main.給与から差引き;
            自分で納付 = page2Main.自分で納付;

            // The 氏名 fields are wrappers unwrapped through Value, while the 別居 address lines are
            // plain strings on Page2Main, unlike the wrapped addresses on Page1.
            別居控除対象者等_氏名 = page2Main.別居控除対象者等_氏名.Value;
            別居控除対象者等_住所_上段 = page2Main.別居控除対象者等_住所_上段;
            別居控除対象者等_住所_下段 = page2Main.別居控除対象者等_住所_下段;

            控除対象配偶者とした専従者_氏名 = page2Main.控除対象配偶者とした専従者_氏名.Value;
            控除対象配偶者とした専従者_給与 = page2Main.控除対象配偶者とした専従者_給与;

            // The resident tax, donation and ordinance amounts are nullable decimals copied
            // unchanged.
            住民税_非居住者特例 = page2Main.住民税_非居住者特例;
            住民税_配当割額控除額 = page2Main.住民税_配当割額控除額;
            住民税_株式等割額控除額 = page2Main.住民税_株式等割額控除額;

            寄附金税額控除_都道府県市区町村 = page2Main.寄附金税額控除_都道府県市区町村;
            寄附金税額控除_募金等 = page2Main.寄附金税額控除_募金等;

            条例指定分_都道府県 = page2Main.条例指定分_都道府県;
            条例指定分_市区町村 = page2Main.条例指定分_市区町村;

            // The business tax amounts are copied unchanged, including the nullable 番号.
            事業税_非課税所得_番号 = page2Main.事業税_非課税所得_番号;
            事業税_非課税所得_所得金額 = page2Main.事業税_非課税所得_所得金額;
            事業税_不動産所得 = page2Main.事業税_不動産所得;
            事業税_譲渡損失など = page2Main.事業税_譲渡損失など;

            // The nested 前年中の開廃業 object is flattened into three fields here and rebuilt field by
            // field in Get申告書B.
            前年中の開廃業_区分 = page2Main.前年中の開廃業.区分;
            前年中の開廃業_年月日 = page2Main.前年中の開廃業.年月日;
            前年中の開廃業_他都道府県事務所 = page2Main.前年中の開廃業.他都道府県事務所;

        }

        #endregion

        #region 申告書データにセット
        /// <summary>
        /// 申告書データにセットする
        /// </summary>
        /// <param name="data"></param>
        public void Get申告書B(ref 申告書B data)
        {
            // Page2Main must exist, and its 雑所得等 list and nested objects are written in place, not
            // replaced.
            申告書BPage2 page2Main = data.Page2Main;

            page2Main.特例適用条文等 = 特例適用条文等;
            
            // Only indexes present in both lists are copied. For example, with 4 editor rows and 2
            // stored rows, editor rows 0 and 1 are overwritten and rows 2 and 3 keep their current
            // values; with 2 editor rows and 6 stored rows, stored rows 2 to 5 are not written
            // anywhere.
            for (int i = 0; i < page2Main.雑所得等.Count && i < _雑所得等.Count; i++)
            {
                // Each slot receives a new row built by the explicit operator, so page2Main.雑所得等
                // must allow indexed assignment and already contain that index.
                page2Main.雑所得等[i] = (申告書BPage2雑所得等)_雑所得等[i];
            }
            
            // Both business tax payment choices are restored as bools.
            page2Main.給与から差引き = 給与から差引き;
            page2Main.自分で納付 = 自分で納付;

            // The 氏名 text goes into the existing wrapper's Value, and the address lines are
            // assigned directly.
            page2Main.別居控除対象者等_氏名.Value = 別居控除対象者等_氏名;
            page2Main.別居控除対象者等_住所_上段 = 別居控除対象者等_住所_上段;
            page2Main.別居控除対象者等_住所_下段 = 別居控除対象者等_住所_下段;

            page2Main.控除対象配偶者とした専従者_氏名.Value = 控除対象配偶者とした専従者_氏名;
            page2Main.控除対象配偶者とした専従者_給与 = 控除対象配偶者とした専従者_給与;

            page2Main.住民税_非居住者特例 = 住民税_非居住者特例;
            page2Main.住民税_配当割額控除額 = 住民税_配当割額控除額;
            page2Main.住民税_株式等割額控除額 = 住民税_株式等割額控除額;

            page2Main.寄附金税額控除_都道府県市区町村 = 寄附金税額控除_都道府県市区町村;
            page2Main.寄附金税額控除_募金等 = 寄附金税額控除_募金等;

            page2Main.条例指定分_都道府県 = 条例指定分_都道府県;
            page2Main.条例指定分_市区町村 = 条例指定分_市区町村;

            page2Main.事業税_非課税所得_番号 = 事業税_非課税所得_番号;
            page2Main.事業税_非課税所得_所得金額 = 事業税_非課税所得_所得金額;
            page2Main.事業税_不動産所得 = 事業税_不動産所得;
            page2Main.事業税_譲渡損失など = 事業税_譲渡損失など;

            // The three flattened values are written back onto the existing 前年中の開廃業 object, which
            // must be non-null.
            page2Main.前年中の開廃業.区分 = 前年中の開廃業_区分;
            page2Main.前年中の開廃業.年月日 = 前年中の開廃業_年月日;
            page2Main.前年中の開廃業.他都道府県事務所 = 前年中の開廃業_他都道府県事務所;


        }

        #endregion

    }

}
