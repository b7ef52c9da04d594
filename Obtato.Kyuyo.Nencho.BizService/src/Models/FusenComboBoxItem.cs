/*
 * Plain data holder for one sticky-note color combo box entry, with ID, WPF color and name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public class FusenComboBoxItem
    {
        public long ColorId { set; get; }
        public System.Windows.Media.Color Color { set; get; }
        public string Name { set; get; }
    }
}
