namespace Obtato.Kaikei.Shotoku.Data
{
    // The service contract's own copies of the adapter's enums (Models.BizAdapter.CommonDef and
    // KessanshoDef): the same members with the same values, so a cast converts between them. 未指定 / 指定無し is the
    // contract's unset value, which the adapter has not.

    /// <summary>科目の種類</summary>
    public enum KamokuType
    {
        未指定 = 0,
        Kamoku = 1,
        ShoKBN_SP,
        ShoKBN,
        ChuKBN_SP,
        ChuKBN,
        DaiKBN_SP,
        DaiKBN,
        Gokei = 9,
        Ignore = 255
    }

    /// <summary>大区分</summary>
    public enum DaiKBNType
    {
        未指定 = 0,
        Shisan = 1,
        Fusai = 2,
        Shihon = 3,
        KeijoSoneki = 4,
        TokubetsuSoneki = 5,
        SashihikiSoneki = 6,
        Seizogenka = 7,
        FudosanSoneki = 8,
        Tokushu = 10,
        Uriagedaka = 11,
        UriageGenka = 12,
        HanbaiKanrihi = 13,
        EigyogaiShueki = 14,
        EigyogaiHiyo = 15,
        TokubetsuRieki = 16,
        TokubetsuSonshitsu = 17,
        TokiJunSoneki = 18
    }

    /// <summary>貸借区分</summary>
    public enum DC_Side
    {
        Debit = 0,
        Credit = 1,
        NoType = 2
    }

    /// <summary>申告の種類（青色・白色）</summary>
    public enum ShinkokuKind
    {
        指定無し = 0,
        Aoiro = 1,
        Shiro = 2,
        // The name the e-Tax plug-in (part 009) uses.
        青色 = Aoiro,
    }

    public enum KamokuTaikei
    {
        NoType = 0,
        SeizoGenka = 1,
        SeisanGenka = 1,
        FudosanSoneki = 2,
        Ippan = 256,
        Fudosan = 512,
        Nogyo = 1024,
        Kojin = 1048576,
        Hojin = 2097152,
        Kojin_Ippan = 1048832,
        Kojin_Fudosan = 1049088,
        Kojin_Nogyo = 1049600,
        Hojin_Ippan = 2097408
    }

    public enum KessanshoType
    {
        None,
        Ippan,
        Fudosan,
        Nogyo
    }
}
