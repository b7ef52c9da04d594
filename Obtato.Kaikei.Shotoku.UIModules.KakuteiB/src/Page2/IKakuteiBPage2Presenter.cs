namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// The presenter of form B, Page2.
    /// </summary>
    public interface IKakuteiBPage2Presenter
    {
    }
}
