/*
 * View contract that reports the report region's actual width and height and its desired WPF Size,
 * and takes a ShinkokushoModel through BindData.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView
{
    public interface IShinkokushoView
    {
        /// <summary>
        /// The actual sizes are the laid-out result, while the desired size is the measured
        /// request.
        /// </summary>
        double ShinkokushoReportRegionActualWidth { get; }
        double ShinkokushoReportRegionActualHeight { get; }
        Size ShinkokushoReportRegionDesiredSize { get; }

        void BindData(ShinkokushoModel model);
    }
}
