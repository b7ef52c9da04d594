namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
{
    /// <summary>
    /// The presenter of form B, Page4_1.
    /// </summary>
    public interface IKakuteiBPage4_1Presenter
    {
    }
}
