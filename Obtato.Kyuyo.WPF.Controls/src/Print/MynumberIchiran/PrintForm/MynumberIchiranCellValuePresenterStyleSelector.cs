/*
 * Empty StyleSelector type that adds no members of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using Infragistics.Windows.DataPresenter;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm
{
    public class MynumberIchiranCellValuePresenterStyleSelector : StyleSelector
    {
    }
}
