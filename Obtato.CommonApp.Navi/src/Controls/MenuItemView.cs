/*
 * Defines the button control for a navigation menu item as a set of dependency properties: display
 * name, how the name is shown, icon source and size, and tooltip text. The static constructor
 * points the default style key at this type, so its look comes from a theme style keyed by
 * MenuItemView, and gives each instance a 90 by 85 default size. Mode and icon size changes
 * request a new measure of the item and its parent, while name and icon changes only request a
 * redraw.
 */
using Obtato.CommonApp.Navi.Enums;
using System;
using System.Windows;

namespace Obtato.CommonApp.Navi.Controls
{
    /// <summary>
    /// メニューアイテムのボタンクラス
    /// </summary>
    public class MenuItemView : BaseNaviItemButton
    {
        /// <summary>
        /// DisplayNameMode の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty DisplayNameModeProperty =
            DependencyProperty.Register(
                  nameof(DisplayNameMode),
                  typeof(DisplayNameMode),
                  typeof(MenuItemView),
                  new FrameworkPropertyMetadata(
                                DisplayNameMode.Normal,
                                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender
                                ));

        /// <summary>
        /// DisplayName の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty =
            DependencyProperty.Register(
                  nameof(DisplayName),
                  typeof(string),
                  typeof(MenuItemView),
                  new FrameworkPropertyMetadata(
                                null,
                                FrameworkPropertyMetadataOptions.AffectsRender
                                ));

        /// <summary>
        /// IconUri の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty IconUriProperty =
            DependencyProperty.Register(
                  nameof(IconUri),
                  typeof(Uri),
                  typeof(MenuItemView),
                  new FrameworkPropertyMetadata(
                                null,
                                FrameworkPropertyMetadataOptions.AffectsRender
                                ));

        /// <summary>
        /// ToolTipMessage の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty ToolTipMessageProperty =
            DependencyProperty.Register(
                  nameof(ToolTipMessage),
                  typeof(string),
                  typeof(MenuItemView),
                  new FrameworkPropertyMetadata(
                                null
                                ));

        /// <summary>
        /// IconWidth の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register(
                nameof(IconWidth),
                typeof(double),
                typeof(MenuItemView),
                new FrameworkPropertyMetadata(
                    48.0,
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

        /// <summary>
        /// IconHeight の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register(
                nameof(IconHeight),
                typeof(double),
                typeof(MenuItemView),
                new FrameworkPropertyMetadata(
                    40.0,
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender
                )
            );


        /// <summary>
        /// Runs once before the first MenuItemView is used; the overrides apply only to
        /// MenuItemView and its subclasses, leaving the Width and Height defaults of other elements
        /// untouched.
        /// </summary>
        static MenuItemView()
        {

            // スタイル上で MenuItemView を指定
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItemView), new FrameworkPropertyMetadata(typeof(MenuItemView)));

            // Width, Height の初期値
            WidthProperty.OverrideMetadata(typeof(MenuItemView), new FrameworkPropertyMetadata(90.0));
            // These overridden defaults are used only while no local value, style or binding sets
            // Width or Height.
            HeightProperty.OverrideMetadata(typeof(MenuItemView), new FrameworkPropertyMetadata(85.0));
        }

        /// <summary>
        /// DisplayName の表示方法のモード
        /// </summary>
        public DisplayNameMode DisplayNameMode
        {
            // A change invalidates both this item's measure and its parent's, so the parent panel
            // lays out again around the new display mode.
            get => (DisplayNameMode)GetValue(DisplayNameModeProperty);
            set => SetValue(DisplayNameModeProperty, value);
        }

        /// <summary>
        /// メニューアイテムの日本語
        /// </summary>
        public string DisplayName
        {
            // The default is null; a change triggers only a redraw, not a new layout pass.
            get => (string)GetValue(DisplayNameProperty);
            set => SetValue(DisplayNameProperty, value);
        }

        /// <summary>
        /// アイコンURI
        /// </summary>
        public Uri? IconUri
        {
            // The default is null, so IconUri reads null until an icon is assigned; casting null
            // to Uri does not throw.
            get => (Uri)GetValue(IconUriProperty);
            set => SetValue(IconUriProperty, value);
        }

        /// <summary>
        /// ツールチップ用メッセージ
        /// </summary>
        public string ToolTipMessage
        {
            // Registered without metadata options, so setting it invalidates neither layout nor
            // rendering; it only updates whatever is bound to it.
            get => (string)GetValue(ToolTipMessageProperty);
            set => SetValue(ToolTipMessageProperty, value);
        }

        /// <summary>
        /// 画像の幅
        /// </summary>
        public double IconWidth
        {
            // Defaults to 48.0, and IconHeight below to 40.0; both make the item and its parent
            // measure again when changed.
            get => (double)GetValue(IconWidthProperty);
            set => SetValue(IconWidthProperty, value);
        }

        /// <summary>
        /// 画像の高さ
        /// </summary>
        public double IconHeight
        {
            get => (double)GetValue(IconHeightProperty);
            set => SetValue(IconHeightProperty, value);
        }
    }
}
