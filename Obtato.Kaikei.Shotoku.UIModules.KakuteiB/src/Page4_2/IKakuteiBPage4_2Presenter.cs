namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// The presenter of form B, Page4_2.
    /// </summary>
    public interface IKakuteiBPage4_2Presenter
    {
    }
}
