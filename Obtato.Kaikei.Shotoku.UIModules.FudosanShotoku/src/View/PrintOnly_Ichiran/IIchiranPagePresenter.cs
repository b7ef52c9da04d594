namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran
{
    /// <summary>
    /// 不動産一覧表の印刷用ページプレゼンター
    /// </summary>
    public interface IIchiranPagePresenter : IPagePresenter, IReport
    {
        string 書式 { get; set; }

        Obtato.Kaikei.Shotoku.申告区分 申告区分 { get; set; }
    }
}
