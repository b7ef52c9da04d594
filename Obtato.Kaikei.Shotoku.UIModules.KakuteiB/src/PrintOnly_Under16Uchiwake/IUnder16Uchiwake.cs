using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_Under16Uchiwake
{
    /// <summary>
    /// The view of the breakdown of dependants under 16 (print only).
    /// </summary>
    public interface IUnder16Uchiwake
    {
        /// <summary>
        /// The breakdown of dependants under 16 (color print).
        /// </summary>
        PrintStaticPage Under16UchiwakeColor { get; }

        /// <summary>
        /// Sets whether the individual number area is printed.
        /// </summary>
        void SetPrintVisibility(bool isHikae);
    }

    /// <summary>
    /// The presenter of the breakdown of dependants under 16 (print only).
    /// </summary>
    public interface IUnder16UchiwakePresenter
    {
        Under16Uchiwake Page { get; set; }

        申告書B BindData { get; set; }
    }
}
