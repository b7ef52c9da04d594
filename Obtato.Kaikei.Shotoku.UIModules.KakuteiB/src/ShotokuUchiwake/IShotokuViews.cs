using System.Collections.Generic;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.ShotokuUchiwake
{
    /// <summary>
    /// The view of one page of the income breakdown.
    /// </summary>
    public interface IShotokuView
    {
        /// <summary>
        /// This is the screen zoom factor, passed on from the zoom event.
        /// </summary>
        void Zoom(double value);

        /// <summary>
        /// Gets the window that holds the page.
        /// </summary>
        Window GetWindow();
    }

    /// <summary>
    /// The view that holds every page of the income breakdown.
    /// </summary>
    public interface IShotokuViews
    {
        /// <summary>
        /// Splits the rows into pages of recordPerPage rows.
        /// </summary>
        void SplitedPages(int recordPerPage);

        /// <summary>
        /// The page printed.
        /// </summary>
        IEnumerable<PrintPage> Pages { get; }
    }

    /// <summary>
    /// The view that gives the income breakdown's page count.
    /// </summary>
    public interface IShotokuViewsNew
    {
        /// <summary>
        /// The page count.
        /// </summary>
        int GetPageCount();
    }

    /// <summary>
    /// The presenter of the income breakdown.
    /// </summary>
    public interface IShotokuPagePresenter
    {
        /// <summary>
        /// Applies the income breakdown's print setting.
        /// </summary>
        void UpdatePrintSetting(Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.ShotokuUchiwakePrintSetting param);
    }
}
