namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    /// <summary>
    /// The first page of the futures statement, as the module registers it and the return's print
    /// target resolves it.
    /// </summary>
    public interface ISakimonoMeisaiPage1View
    {
    }

    /// <summary>
    /// The first page's presenter, which the page view and its layers share.
    /// </summary>
    public interface ISakimonoMeisaiPage1PagePresenter
    {
    }
}
