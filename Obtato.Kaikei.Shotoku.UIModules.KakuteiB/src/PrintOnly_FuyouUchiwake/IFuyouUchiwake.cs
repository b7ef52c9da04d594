using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouUchiwake
{
    /// <summary>
    /// The view of the dependants' breakdown (print only).
    /// </summary>
    public interface IFuyouUchiwake
    {
        /// <summary>
        /// The dependants' breakdown (color print).
        /// </summary>
        PrintStaticPage FuyouUchiwakeColor { get; }

        /// <summary>
        /// Sets whether the individual number area is printed.
        /// </summary>
        void SetPrintVisibility(bool isHikae);
    }

    /// <summary>
    /// The presenter of the dependants' breakdown (print only).
    /// </summary>
    public interface IFuyouUchiwakePresenter
    {
        IFuyouUchiwake Page { get; set; }

        申告書B BindData { get; set; }
    }
}
