/*
 * Declares a Prism composite event whose payload is a RoutedEventArgs.
 */
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Util.Excel
{
    public class ExportEvent : CompositePresentationEvent<RoutedEventArgs>
    {
    }
}
