namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View
{
    /// <summary>
    /// The futures statement's main view, which the module puts in its main region and hands to
    /// ShinkokuSakimonoMeisaiViewPresenter.
    /// </summary>
    public interface IShinkokuSakimonoMeisaiView : I_View
    {
    }
}
