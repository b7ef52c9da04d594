/*
 * Picks the list-item template for a KamokuEntity. Selectable entries get kamokuListItemTemplate
 * and all others get shoKBNListItemTemplate. FindResource looks each template up from the
 * container upward through its resources.
 */
using System.Windows;
using System.Windows.Controls;

using Obtato.Kaikei.Common;


namespace Obtato.Kaikei.KantanTorihiki
{
    public class KamokuListItemDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;

            if ((item as KamokuEntity).IsSelectable)
            {
                return element.FindResource("kamokuListItemTemplate") as DataTemplate;
            }
            else
            {
                return element.FindResource("shoKBNListItemTemplate") as DataTemplate;
            }
        }
    }
}
