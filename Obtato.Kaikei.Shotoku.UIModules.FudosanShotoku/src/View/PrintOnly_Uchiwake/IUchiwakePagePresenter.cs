namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake
{
    /// <summary>
    /// 不動産所得の収入の内訳の印刷用ページプレゼンター
    /// </summary>
    public interface IUchiwakePagePresenter : IPagePresenter, IReport
    {
        string 書式 { get; set; }

        Obtato.Kaikei.Shotoku.申告区分 申告区分 { get; set; }
    }
}
