using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SonekiTsusan
{
    /// <summary>
    /// The view of the loss offsetting statement (print only).
    /// </summary>
    public interface ISonekiTsusan
    {
        /// <summary>
        /// The loss offsetting statement (color print).
        /// </summary>
        PrintStaticPage SonekiTsusanColor { get; }
    }

    /// <summary>
    /// The presenter of the loss offsetting statement (print only).
    /// </summary>
    public interface ISonekiTsusanPresenter
    {
        ISonekiTsusan Page { get; set; }

        Obtato.Kaikei.Shotoku.Data.申告書B BindData { get; set; }
    }
}
