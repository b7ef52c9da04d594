namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    /// <summary>
    /// The presenter of form B, Page3.
    /// </summary>
    public interface IKakuteiBPage3Presenter
    {
    }
}
