/*
 * Base contract that the other toolbar models extend: a print-enable flag and the report name.
 */
namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface IPrintableToolBarModel
    {
        bool CanPrint { get; }
        string ReportName { get; }
    }
}
