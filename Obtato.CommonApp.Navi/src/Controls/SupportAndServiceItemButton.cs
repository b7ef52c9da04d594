/*
 * Defines the button for a support-and-service entry with three dependency properties: a name, a
 * detail text and an icon source. Each of them requests only a redraw when it changes. The static
 * constructor sets the default style key to this type, so the theme style keyed by
 * SupportAndServiceItemButton supplies its template.
 */
using System;
using System.Windows;

namespace Obtato.CommonApp.Navi.Controls
{
    /// <summary>
    /// サポート＆サービスアイテムのボタンクラス
    /// </summary>
    public class SupportAndServiceItemButton : BaseNaviItemButton
    {
        /// <summary>
        /// メニューアイテム名称
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty =
            DependencyProperty.Register(
                nameof(DisplayName),
                typeof(string),
                typeof(SupportAndServiceItemButton),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// メニューアイテム詳細
        /// </summary>
        public static readonly DependencyProperty DisplayDetailsProperty =
            DependencyProperty.Register(
                nameof(DisplayDetails),
                typeof(string),
                typeof(SupportAndServiceItemButton),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnDisplayDetailsPropertyChanged));

        /// <summary>
        /// IconUri
        /// </summary>
        public static readonly DependencyProperty IconUriProperty =
            DependencyProperty.Register(
                nameof(IconUri),
                typeof(Uri),
                typeof(SupportAndServiceItemButton),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        static SupportAndServiceItemButton()
        {
            // Without this override the default style key inherited from the base type would be
            // used for lookup.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SupportAndServiceItemButton), new FrameworkPropertyMetadata(typeof(SupportAndServiceItemButton)));
        }

        /// <summary>
        /// メニューアイテム名称
        /// </summary>
        public string DisplayName
        {
            // Defaults to null until a name is assigned.
            get => (string)GetValue(DisplayNameProperty);
            set => SetValue(DisplayNameProperty, value);
        }

        /// <summary>
        /// メニューアイテム詳細
        /// </summary>
        public string DisplayDetails
        {
            get => (string)GetValue(DisplayDetailsProperty);
            set => SetValue(DisplayDetailsProperty, value);
        }

        /// <summary>
        /// Registered as the change callback of DisplayDetails; with an empty body, a
        /// DisplayDetails change leads only to the redraw requested by AffectsRender.
        /// </summary>
        private static void OnDisplayDetailsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// アイコンURI
        /// </summary>
        public Uri IconUri
        {
            // Declared non-nullable, but its default is null, so readers get null until an icon is
            // set.
            get => (Uri)GetValue(IconUriProperty);
            set => SetValue(IconUriProperty, value);
        }
    }
}
