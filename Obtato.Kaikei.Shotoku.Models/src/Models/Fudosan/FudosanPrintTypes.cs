namespace Obtato.Kaikei.Shotoku.Models.Fudosan
{
    // The print modules name the same choices in several ways; the extra names stand beside the
    // first with the same value.

    /// <summary>
    /// 不動産所得の帳票の種類
    /// </summary>
    public enum ChohyoType
    {
        NotSet = 0,
        Undefined = NotSet,
        不動産所得の内訳 = 1,
        uchiwake = 不動産所得の内訳,
        Ichiran = 2,
        ichiran = Ichiran,
        ChominNinteiGoInformation = Ichiran,
    }

    /// <summary>
    /// ページ番号の形式(設定ファイルには数値で保存)
    /// </summary>
    public enum PageNumberFormatType
    {
        DoNotPrint = 0,
        None = DoNotPrint,
        印刷しない = DoNotPrint,
        Page = 1,
        頁 = Page,
        PageNo = 2,
        ページ = PageNo,
    }

    /// <summary>
    /// 処理日付の形式(設定ファイルには数値で保存)
    /// </summary>
    public enum ShoribiType
    {
        DoNotPrint = 0,
        None = DoNotPrint,
        印刷しない = DoNotPrint,
        Hinichi = 1,
        当日 = Hinichi,
        IkouNo = 2,
        指定日 = IkouNo,
    }

    /// <summary>
    /// 一覧の並び順
    /// </summary>
    public enum SortType
    {
        NotSet = 0,
        Yes = 1,
        建物名順 = Yes,
        ユーザーID = Yes,
        No = 2,
        個人法人ID = No,
    }
}
