/*
 * Picks the data template for a menu item's content from a DisplayNameMode value: Scalling and
 * Ellipsis get their own templates and anything else gets NormalTemplate.
 */
using Obtato.CommonApp.Navi.Enums;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.Navi.TemplateSelector
{
    /// <summary>
    /// DisplayNameMode に応じて、DataTemplate を切り替えるセレクタ
    /// </summary>
    public class MenuItemContentDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// 標準表示用テンプレート
        /// </summary>
        public DataTemplate? NormalTemplate { get; set; }
        /// <summary>
        /// Scalling用テンプレート
        /// </summary>
        public DataTemplate? ScallingTemplate { get; set; }
        /// <summary>
        /// Ellipsis用テンプレート
        /// </summary>
        public DataTemplate? EllipsisTemplate { get; set; }

        /// <summary>
        /// テンプレートを選択する
        /// </summary>
        public override DataTemplate? SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // Equals compares against the boxed enum, so item must be a DisplayNameMode itself; a
            // string such as "Scalling" or an int falls through to NormalTemplate.
            if (item.Equals(DisplayNameMode.Scalling))
            {
                return ScallingTemplate;
            }

            if (item.Equals(DisplayNameMode.Ellipsis))
            {
                return EllipsisTemplate;
            }

            // Any template left unset is null, and returning null leaves the choice to the
            // container's default behavior.
            return NormalTemplate;
        }
    }
}
