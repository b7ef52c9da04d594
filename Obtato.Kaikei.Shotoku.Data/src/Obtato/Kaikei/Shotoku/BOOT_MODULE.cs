namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 画面モジュール。Bits 0 to 4 are the statement (決算書) screens and bits 5 to 14 the return
    /// (申告書) screens, as BOOT_MODULEExtention masks them; KESSANSHO and SHINKOKUSHO name the two
    /// groups and lie outside both masks.
    /// </summary>
    [System.Flags]
    public enum BOOT_MODULE
    {
        NONE = 0,

        B_IPPAN = 0x0001,
        B_NOGYO = 0x0002,
        B_FUDOSAN = 0x0004,
        W_IPPAN = 0x0008,
        W_FUDOSAN = 0x0010,

        KAKUTEI_B = 0x0020,
        S_IRYOHI = 0x0040,
        S_SHOTOKU = 0x0080,
        S_JOTO = 0x0100,
        S_JOTOTOKUTEI = 0x0200,
        S_JOTOSHOTOKU = 0x0400,
        S_FUHYO = 0x0800,
        S_FUHYOTOKUTEI = 0x1000,
        S_SAKIMONOMEISAI = 0x2000,
        S_SAKIMONOFUHYO = 0x4000,

        KESSANSHO = 0x8000,
        SHINKOKUSHO = 0x10000,

        // Screens of the accounting program that a notice may link to (part 037), outside both
        // masks.
        総勘定元帳 = 0x20000,
        補助簿 = 0x40000,
        試算表 = 0x80000,

        // Names used by the notice and form-error code (part 014). The six forms name their screens;
        // a notice's target screens hold the screens it shows on plus their group, so that both a
        // screen view and a KESSANSHO/SHINKOKUSHO scope find it. MAX matches every target.
        NA = NONE,
        青色申告書 = B_IPPAN,
        青色申告書_農業所得用 = B_NOGYO,
        青色申告書_不動産所得用 = B_FUDOSAN,
        収支内訳書 = W_IPPAN,
        収支内訳書_不動産所得用 = W_FUDOSAN,
        所得税申告書 = KAKUTEI_B,
        FIRST_SETTING_ASSET = B_IPPAN | B_NOGYO | B_FUDOSAN | W_IPPAN | W_FUDOSAN | KESSANSHO,
        FIRST_SETTING_INITIAL_LOAD = FIRST_SETTING_ASSET,
        FIRST_SETTING_YOTEN = B_IPPAN | B_NOGYO | B_FUDOSAN | KESSANSHO,
        FIRST_SETTING_TAXRATE_2014 = B_IPPAN | B_NOGYO | W_IPPAN | KESSANSHO,
        FIRST_SETTING_TAXRATE_2014_RENTAL = B_FUDOSAN | W_FUDOSAN | KESSANSHO,
        FIRST_SETTING_TAXRATE_2019 = FIRST_SETTING_TAXRATE_2014,
        FIRST_SETTING_TAXRATE_2019_RENTAL = FIRST_SETTING_TAXRATE_2014_RENTAL,
        SETTING = FIRST_SETTING_ASSET,
        // The statement and setting screens as a notice names them beside the accounting
        // program's screens (part 037).
        決算書 = KESSANSHO,
        設定 = SETTING,
        TOP = KAKUTEI_B | S_IRYOHI | S_SHOTOKU | S_JOTO | S_JOTOTOKUTEI | S_JOTOSHOTOKU | S_FUHYO
            | S_FUHYOTOKUTEI | S_SAKIMONOMEISAI | S_SAKIMONOFUHYO | SHINKOKUSHO,
        MAX = FIRST_SETTING_ASSET | TOP,

        // Names used by the income-tax models (part 068): the screens a notice links to, and the
        // load section of the shell (the statement screens, plus the return and its attachments
        // when the data is of the year this version supports).
        なし = NONE,
        None = NONE,
        何も起動しない = NONE,
        起動しない = NONE,
        青色申告一般用 = B_IPPAN,
        一般決算書 = B_IPPAN,
        決算書3 = B_IPPAN,
        青色決算書_農業 = B_NOGYO,
        農業決算書 = B_NOGYO,
        決算書3_農業 = B_NOGYO,
        青色決算書_不動産 = B_FUDOSAN,
        不動産決算書 = B_FUDOSAN,
        決算書3_不動産 = B_FUDOSAN,
        白色申告決算書_一般 = W_IPPAN,
        一般決算書2 = W_IPPAN,
        決算書2 = W_IPPAN,
        収支内訳書_不動産 = W_FUDOSAN,
        不動産決算書2 = W_FUDOSAN,
        決算書2_不動産 = W_FUDOSAN,
        申告書B = KAKUTEI_B,
        SHINKOKU = KAKUTEI_B,
        所得税の確定申告書 = KAKUTEI_B,
        申告書B別表 = S_JOTO,
        譲渡所得の内訳書_土地_建物用 = S_JOTO,
        申告書B別表3 = S_JOTOSHOTOKU,
        株式等に係る譲渡所得等の金額の計算明細書 = S_JOTOSHOTOKU,
        申告書B付表 = S_FUHYO,
        申告書B別表付表 = S_SAKIMONOFUHYO,
        青色申告一般 = B_IPPAN,
        青色申告不動産一般 = B_IPPAN | B_FUDOSAN,
        青色申告農業 = B_NOGYO,
        青色申告不動産農業 = B_NOGYO | B_FUDOSAN,
        青色申告不動産 = B_FUDOSAN,
        白色申告一般 = W_IPPAN,
        白色申告不動産一般 = W_IPPAN | W_FUDOSAN,
        白色申告不動産 = W_FUDOSAN,
        青色法人会社一般該当年度 = 青色申告一般 | TOP,
        青色法人会社不動産一般該当年度 = 青色申告不動産一般 | TOP,
        青色法人会社農業該当年度 = 青色申告農業 | TOP,
        青色法人会社不動産農業該当年度 = 青色申告不動産農業 | TOP,
        青色法人会社不動産該当年度 = 青色申告不動産 | TOP,
        白色申告一般該当年度 = 白色申告一般 | TOP,
        白色申告不動産一般該当年度 = 白色申告不動産一般 | TOP,
        白色申告不動産該当年度 = 白色申告不動産 | TOP,

        // Names used by the e-Tax plug-in (part 009) for the forms it outputs.
        NULL = NONE,
        IPPAN = B_IPPAN,
        NOGYO = B_NOGYO,
        JOTO = B_FUDOSAN,
        SHIRO_IPPAN = W_IPPAN,
        SHIRO_JOTO = W_FUDOSAN,
        BHyo = KAKUTEI_B,
        E1112 = B_IPPAN,
        E1113 = B_NOGYO,
        E1114 = B_FUDOSAN,
        E1122 = W_IPPAN,
        E1123 = W_FUDOSAN,
        E1151 = KAKUTEI_B,

        // Names used by the navigation board (part 091): the forms its launcher offers, and ALL,
        // the statement bits whose combination picks the board's step numbering.
        不動産所得 = B_FUDOSAN,
        白色不動産所得 = W_FUDOSAN,
        一般分離 = B_IPPAN,
        一般総合 = W_IPPAN,
        青色農業 = B_NOGYO,
        確定Ｂ = KAKUTEI_B,
        ALL = B_IPPAN | B_NOGYO | B_FUDOSAN | W_IPPAN | W_FUDOSAN,

        // Names used by the income-tax shell (part 034): no particular screen, every screen, and
        // the screens of its toolbar buttons.
        Unknown = NONE,
        全て = MAX,
        申告所得税_一般帳票 = B_IPPAN,
        申告所得税_農業帳票 = B_NOGYO,
        申告所得税_不動産帳票 = B_FUDOSAN,
        その他_一般帳票 = W_IPPAN,
        その他_不動産帳票 = W_FUDOSAN,
        各種照会 = KAKUTEI_B,
    }
}
